using System;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using System.Windows.Input;

using MvvmCross.Platform;
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;

using PritaBex.Models;

namespace SolteRex.Core.ViewModels
{
    /// <summary>
    /// Generic picker view model.
    /// </summary>
    public class GenericPickerViewModel : MvxViewModel
    {
        /// <summary>
        /// The _messenger.
        /// </summary>
        private readonly IMvxMessenger _messenger;

        /// <summary>
        /// A value indicating whether this <see cref="SolteRex.Core.ViewModels.GenericPickerViewModel"/> is
        /// open.
        /// </summary>
        /// <value><c>true</c> if is open; otherwise, <c>false</c>.</value>
        public static bool IsOpen;


        /// <summary>
        /// The _screen title.
        /// </summary>
        private static string _ScreenTitle;
        /// <summary>
        /// Gets or sets the screen title.
        /// </summary>
        /// <value>The screen title.</value>
        public static string ScreenTitle
        {
            get
            {
                return (_ScreenTitle);
            }
            set
            {
                _ScreenTitle = value;
            }
        }

		/// <summary>
		/// The _items.
		/// </summary>
		private static ObservableCollection<KeyValueModel<string, int>> _Items;
		/// <summary>
		/// Gets or sets the items.
		/// </summary>
		/// <value>The items.</value>
		public static ObservableCollection<KeyValueModel<string, int>> Items
		{
			get
			{
				return (_Items);
			}
			set
			{
				_Items = value;
			}
		}

		/// <summary>
		/// Gets the non static items.
		/// </summary>
		/// <value>The non static items.</value>
		public ObservableCollection<KeyValueModel<string, int>> NonStaticItems
		{
            get
            {
				return Items;
            }
		}
        public string NonStaticScreenTitle
        {
            get
            {
                return (ScreenTitle);
            }
        }

		/// <summary>
		/// The _selected item.
		/// </summary>
		private KeyValueModel<string, int> _SelectedItem;
		/// <summary>
		/// Gets or sets the selected item.
		/// </summary>
		/// <value>The selected item.</value>
		public KeyValueModel<string, int> SelectedItem
		{
            get
            {
				return _SelectedItem;
            }
            set
            {
				_SelectedItem = value;
				RaisePropertyChanged(() => SelectedItem);
            }
        }

		/// <summary>
		/// The _selected command.
		/// </summary>
		private MvxCommand<KeyValueModel<string, int>> _selectedCommand;
		/// <summary>
		/// Gets the selected command.
		/// </summary>
		/// <value>The selected command.</value>
		public ICommand SelectedCommand
		{
			get
			{
				_selectedCommand = _selectedCommand ?? new MvxCommand<KeyValueModel<string, int>>(DoSelect);
				return _selectedCommand;
			}
		}

		/// <summary>
		/// Gets the cancel command.
		/// </summary>
		/// <value>The cancel command.</value>
		public ICommand CancelCommand
		{
            get
            {
                return new MvxCommand(() =>
                {
                    IsOpen = false;
                    Close(this);
                });
            }
		}
		/// <summary>
		/// Dos the select.
		/// </summary>
		/// <param name="value">Value.</param>
        private void DoSelect(KeyValueModel<string, int> value)
        {
            try
            {
                if (value != null)
                {
                    SelectedItem = value;

                    //Set the message.
                    GenericPickerMessage message = new GenericPickerMessage(this, value.Key, value.Value);

                    if(message != null)
                    {
                        //Send the message.
                        IMvxMessenger messenger = Mvx.Resolve<IMvxMessenger>();

                        if (message != null)
                        {
                            messenger.Publish(message);
                        }
                        else
                        {
                            throw new Exception("Unable to resolve messenger");
                        }

                        IsOpen = false;
                        Close(this);
                    }
                    else
                    {
                        throw new Exception("Message is null");
                    }
                }
                else
                {
                    throw new Exception("Selected value is null");
                }
            }
            catch (Exception exc)
            {
                TraceEx.Error(exc.Message, "GenericPickerViewModel.DoSelect");
            }
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="GenericPickerViewModel"/> class.
		/// </summary>
		/// <param name="messenger">Messenger.</param>
        public GenericPickerViewModel(IMvxMessenger messenger)
        {
            IsOpen = true;
            _messenger = messenger;
        }
    }
}
