/*
 * Drives the welcome screen: on start it initialises globals and, when saved credentials exist and
 * are not the demo ones, goes straight into the app and closes itself. Otherwise the user can open
 * a sample, which creates a demo technician and saves demo credentials and preferences before
 * entering the app, or go to account setup. Navigation is left to platform subclasses, which must
 * override NavigateIntoApp and NavigateIntoSetupAccount because the base versions throw.
 */
using System;
using System.Windows.Input;
using GarviLio.Core;
using SolteRex.Core;
using GarviLio.Core.ApplicationObjects;
using LanvaVex.ApplicationObjects;
using SolveTia.Models;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
namespace LanvaVex.ViewModels
{
    public class WelcomeViewModelBase : RenbedorViewModel
    {
        public enum NavigateOnAppearsEnum
        {
            None,
            IntoApp,
        }
        /// <summary>
        /// Static, so any code can ask for navigation into the app the next time the welcome view
        /// appears.
        /// </summary>
        public static NavigateOnAppearsEnum NavigateOnAppearsAction { get; set; }
        public WelcomeViewModelBase()
        {

        }
        public void Init()
        {

        }
        /// <summary>
        /// start method when the view has been constructed and completed it's data bindings
        /// </summary>
        public override void Start()
        {
            base.Start();
            Globals.InitAsync();
            if (Globals.HasCredentials() && !Globals.IsDemoCredentials())
            {
                NavigateIntoApp();
                CloseViewCommand.Execute(null);
            }
        }
        public override ICommand OnAppearCommand => new MvxCommand(async () =>
        {
            if (WelcomeViewModelBase.NavigateOnAppearsAction == NavigateOnAppearsEnum.IntoApp)
            {
                try
                {
                    await Globals.QueryMobileSettingsAsync(new MobileSettingsCriteriaModel { IncludePriorities = false, IncludeTasks = false, IncludeTechs = false });
                }
                catch (Exception)
                {
                }
                // The flag is reset before navigating so the request is acted on once; failures of
                // the settings query are ignored and navigation still happens.
                WelcomeViewModelBase.NavigateOnAppearsAction = NavigateOnAppearsEnum.None;
                NavigateIntoApp();
            }
        });
        /// <summary>
        /// This must be implemented outside of shared code to navigate back to main app activity
        /// </summary>
        public virtual void NavigateIntoApp()
        {
            throw new NotImplementedException();
        }

        public virtual void NavigateIntoSetupAccount()
        {
            throw new NotImplementedException();
        }


        #region overrides

        /// <summary>
        /// Becoming busy clears the error text and ending busy clears the status text, so a status
        /// set just before work starts disappears when it ends.
        /// </summary>
        public override bool IsBusy
        {
            get => base.IsBusy;
            set
            {
                base.IsBusy = value;
                if (value)
                {
                    SetErrorText("");
                }
                else
                {
                    StatusText = "";
                }

            }
        }
        #endregion

        #region commands

        public ICommand OpenSampleCommand => new MvxCommand(async () =>
        {
            try
            {
                // InitSample catches its own failures, so navigation into the app follows even
                // when demo setup reported an error.
                await InitSample();
                NavigateIntoApp();
            }
            catch (Exception)
            {
            }
        });

        public ICommand SetupAccountCommand => new MvxCommand(() =>
        {
            NavigateIntoSetupAccount();
        });

        private async System.Threading.Tasks.Task InitSample()
        {
            StatusText = "Starting up..";
            IsBusy = true;


            if (RenbedorViewModel.OperatingSystem == OSType.iOS)
            {
                await System.Threading.Tasks.Task.Delay(5);
            }

            try
            {
                string t = Mvx.Resolve<IMobileDemoInterface>().CreateTech();
                // Demo login uses a fixed server id and demo user name and password, with the
                // technician number the demo service returns.
                CredentialsModel mobileCredential = new CredentialsModel { ServerID = "6", TechNo = t, UserName = "demo", Password = "demo" };

                await Mvx.Resolve<ISettingsProvider>().SaveCredentailsAsync(mobileCredential);
                // Location, push notifications, ringtone and vibration are all turned off for the
                // demo account.
                await Mvx.Resolve<ISettingsProvider>().SaveSettingsAsync(new PritaBex.Models.PreferencesModel { AcquireLocation = false, PushNotificationsEnabled = false, RingtoneEnabled = false, VibrateEnabled = false });
                Globals.InitAsync();
            }
            catch (Exception ex)
            {
                TraceEx.Error(ex, "InitSample");
                SetErrorText("Sample is unavailable at this moment.");
            }


            IsBusy = false;

        }

        public ICommand OpenFeedbackCommand => new MvxCommand(() =>
        {
            DisplayError("We are sorry but this feature is not implemented yet.");
        });
        #endregion

    }
}
