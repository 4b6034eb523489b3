using System;
using MvvmCross.Core.ViewModels;
using LanvaVex.ApplicationObjects;
using System.Windows.Input;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using PritaBex.Models;
using MvvmCross.Plugins.Sqlite;
using SQLite;
using System.Threading;
using System.Threading.Tasks;

namespace LanvaVex.ViewModels
{
    /// <summary>
    /// Abstract base that gives each view model shared state and services.
    /// </summary>
    public abstract class RenbedorViewModel : MvxViewModel, IViewLifecycle
    {
        #region Attributes

        /// <summary>
        /// Static, so one value is shared by every view model. It is read by the feedback submit
        /// and by CloseViewCommand.
        /// </summary>
        public static OSType OperatingSystem { get; set; }

        public static AppType ApplicationType { get; set; }

        public enum OSType
        {
            Android,
            iOS,
            WinPhone,
            WinRT,
            WPF
        }

        public enum AppType
        {
            Tech,
            Manager,
            Mobile
        }

        protected bool m_IsBusy;

        protected bool m_showPrices = true;

        private string m_StatusText = String.Empty;

        private string m_ErrorText;
        #endregion

        #region IViewLifecycle
        /// <summary>
        /// Runs whatever command the subclass returns from OnAppearCommand; the default does
        /// nothing.
        /// </summary>
        public void Appear()
        {
            OnAppearCommand.Execute(null);
        }
        public virtual ICommand OnAppearCommand
        {
            get
            {
                return new MvxCommand(() => {});
            }
        }

        public virtual ICommand OnWillDisappearCommand
        {
            get
            {
                return new MvxCommand(() => {});
            }
        }

        public virtual ICommand OnDidDisappearCommand
        {
            get
            {
                return new MvxCommand(() => {});
            }
        }


        public bool HasAppeared { get; set; }
        #endregion

        #region PROPERTIES
        public virtual bool IsBusy
        {
            get
            {
                return m_IsBusy;
            }
            set
            {
                m_IsBusy = value;
                RaisePropertyChanged(() => IsBusy);
            }
        }

        public bool ShowPrices
        {
            get
            {
                return m_showPrices;
            }
            set
            {
                m_showPrices = value;
                RaisePropertyChanged(() => ShowPrices);
            }
        }

        /// <summary>
        /// Always false here.
        /// </summary>
        public bool TimesheetAvailable
        {
            get
            {
                return false;
            }
        }
        
        public string StatusText
        {
            get { return m_StatusText; }
            set 
            { 
                m_StatusText = value; 
                RaisePropertyChanged(() => StatusText); 
            }
        }

        public bool PersistErrorText { get; set; }

        public string ErrorText { get { return m_ErrorText; } }
        #endregion

        /// <summary>
        /// A pending clear is cancelled first, so an older 5-second timer cannot wipe this newer
        /// message. A non-empty message is cleared after 5000 ms unless PersistErrorText is set. An
        /// empty message just clears the text with no timer.
        /// </summary>
        public void SetErrorText(String Message)
        {
            if (_timer != null)
            {
                _timer.Dispose();
                _timer = null;
            }
            m_ErrorText = Message;
            RaisePropertyChanged(() => ErrorText);
            if (!String.IsNullOrEmpty(Message) && !this.PersistErrorText)
            {
                _timer = new Timer(ClearErrorText, null, 5000, -1);
            }
        }


        public ICommand CloseViewCommand
        {
            get
            {
                return new MvxCommand(async ()=>
                {
                    // On iOS nothing happens; elsewhere the close waits 20 ms first.
                    if (OperatingSystem != OSType.iOS)
                    {
                        await Task.Delay(20);
                        this.Close(this);
                    }
                }); 
            }
        }

        public void NavigateToViewModel<TViewModel>() where TViewModel : IMvxViewModel
        {
            this.ShowViewModel<TViewModel>();
        }

        /// <summary>
        /// A call with only a message binds to the single-parameter overload below, since C#
        /// prefers it over one with an omitted optional parameter. That overload ignores empty
        /// text, while this one substitutes a default office error message.
        /// </summary>
        public void DisplayError(string msg, System.Action okAction=null)
        {
            string message = msg;
            if (string.IsNullOrEmpty(message))
            {
                message = "Error communicating with the office";
            }

            Mvx.Resolve<IMvxMessenger>().Publish(new DialogMessage(this)
            {
                Title = "Error",
                Message = message,
                Buttons = DialogMessage.Style.Ok,
                OkAction = okAction
            });
        }

        public void DisplayError(string message)
        {
            if (string.IsNullOrEmpty(message))
            {
                return;
            }

            Mvx.Resolve<IMvxMessenger>().Publish(new DialogMessage(this)
            {
                Title = "Error",
                Message = message,
                Buttons = DialogMessage.Style.Ok
            });
        }

        /// <summary>
        /// An empty message shows nothing, and the same holds for the yes/no overload below.
        /// </summary>
        public void DisplayMessage(string title, string message, System.Action okAction = null)
        {
            if (string.IsNullOrEmpty(message))
            {
                return ;
            }

            Mvx.Resolve<IMvxMessenger>().Publish(new DialogMessage(this)
            {
                Title = title,
                Message = message,
                Buttons = DialogMessage.Style.Ok,
                OkAction = okAction
            });
        }

        public void DisplayMessage(string title, string message, System.Action yesAction, System.Action noAction)
        {
            if (string.IsNullOrEmpty(message))
            {
                return;
            }

            Mvx.Resolve<IMvxMessenger>().Publish(new DialogMessage(this)
            {
                Title = title,
                Message = message,
                Buttons = DialogMessage.Style.YesNo,
                YesAction = yesAction,
                NoAction = noAction
            });
        }

        /// <summary>
        /// Resolves the factory on every call and returns a connection for "MobileDB".
        /// </summary>
        public static SQLiteConnection GetSqlConnection()
        {
            var m_SqlConnectionFactory = Mvx.Resolve<IMvxSqliteConnectionFactory>();
            return m_SqlConnectionFactory.GetConnection("MobileDB", true);
        }

        /// <summary>
        /// Being async void, callers cannot await the short iOS delay that follows setting IsBusy.
        /// </summary>
        protected async void SetIsBusy(bool busy = true)
        {
            IsBusy = busy;
            if (OperatingSystem == OSType.iOS)
            {
                await Task.Delay(5);
            }
        }


        private Timer _timer;
        /// <summary>
        /// Runs on a thread-pool thread and raises a change only when text is present. Any
        /// exception is swallowed.
        /// </summary>
        private void ClearErrorText(object stateInfo)
        {
            try
            {
                if (!String.IsNullOrEmpty(m_ErrorText))
                {
                    m_ErrorText = String.Empty;
                    this.RaisePropertyChanged(() => ErrorText);
                }
            }
            catch { }

        }

        #region Nested type: TimerCallback

        /// <summary>
        /// Declared here, so inside this class it hides System.Threading.TimerCallback.
        /// </summary>
        internal delegate void TimerCallback(object state);

        #endregion

        #region Nested type: Timer

        /// <summary>
        /// A one-shot timer built on a token source. The constructor starts a delay on its own
        /// token, and the continuation runs only if the delay completes. Cancelling before dueTime
        /// therefore stops the callback. The period argument is not read.
        /// </summary>
        internal sealed class Timer : CancellationTokenSource, IDisposable
        {
            internal Timer(TimerCallback callback, object state, int dueTime, int period)
            {
                Task.Delay(dueTime, Token).ContinueWith((t, s) =>
                {
                    var tuple = (Tuple<TimerCallback, object>)s;
                    tuple.Item1(tuple.Item2);
                }, Tuple.Create(callback, state),
                   CancellationToken.None,
                   TaskContinuationOptions.OnlyOnRanToCompletion | TaskContinuationOptions.ExecuteSynchronously,
                   TaskScheduler.Default);
            }

            /// <summary>
            /// Hides the base Dispose and only cancels the pending delay, so a callback that has
            /// not yet fired never runs.
            /// </summary>
            public new void Dispose()
            {
                base.Cancel();
            }
        }

        #endregion

    }
}
