/*
 * Backs the settings screen, where the user saves preferences or logs out. Start loads stored
 * credentials and preferences through an ISettingsProvider resolved from the Mvx container, then
 * raises change notifications so bound views refresh. SaveCommand persists the preferences and
 * reruns global initialization. It then calls the Action properties that outside code assigns, for
 * location and for push registration, skipping any that are null, and closes the view model.
 * LogoutCommand checks every dispatch in the global list before logging out, and it reports each
 * failure through a DialogMessage published on the messenger.
 */
#region Using Directives

using System;
using System.Windows.Input;

using MvvmCross.Platform;

using MvvmCross.Plugins.Messenger;

using MvvmCross.Core.ViewModels;

using NorlaVo.RestControllers;

using GarviLio.Core;

using PritaBex.Models;

using LanvaVex.ApplicationObjects;
using LanvaVex.Controllers;

using SolveTia;
using SolveTia.Models;


#endregion

namespace LanvaVex.ViewModels
{
    public class SettingsViewModelBase : RenbedorViewModel
    {

        #region Contructor and Functions

        private IMvxMessenger m_messenger;
        public SettingsViewModelBase(IMvxMessenger messenger)
        {
            m_messenger = messenger;
        }

        public override void Start()
        {
            base.Start();

            // The provider is resolved again on each Start rather than kept in a field.
            ISettingsProvider settingProvider = Mvx.Resolve<ISettingsProvider>();

            Credentials = settingProvider.LoadCredentials();

            Settings = settingProvider.LoadSettings();

            // Raising on the nested models and then on the view model refreshes bindings to
            // individual fields as well as to the Settings and Credentials objects themselves.
            Settings.RaiseAllPropertiesChanged();
            Credentials.RaiseAllPropertiesChanged();

            RaiseAllPropertiesChanged();
        }

        #endregion

        #region Binded Objects

        private CredentialsModel m_Credentials = new CredentialsModel();
        public CredentialsModel Credentials
        {
            get
            {
                return m_Credentials;
            }
            private set
            {
                m_Credentials = value;
                RaisePropertyChanged(() => Credentials);
            }
        }

        private PreferencesModel m_Settings = new PreferencesModel();
        public PreferencesModel Settings
        {
            // A null backing value, for example from LoadSettings, is replaced with a new
            // PreferencesModel on read, so SaveCommand never dereferences null. This replacement
            // raises no change notification.
            get { return m_Settings = m_Settings == null ? new PreferencesModel() : m_Settings; }
            private set
            {
                m_Settings = value;
                RaisePropertyChanged(() => Settings);
            }
        }

        #endregion

        #region Actions

        public Action ActivateLocationAction
        {
            get;
            set;
        }

        public Action RegisterForPushNotificationsAction
        {
            get;
            set;
        }

        public Action UnregisterFromPushNotificationsAction
        {
            get;
            set;
        }

        #endregion

        #region Commands

        public ICommand SaveCommand
        {
            get
            {
                // Each read of the property builds a new command instance.
                return new MvxCommand(async () =>
                {
                    IsBusy = true;

                    await Mvx.Resolve<ISettingsProvider>().SaveSettingsAsync(Settings);

                    GarviLio.Core.Globals.InitAsync();

                    if (ActivateLocationAction != null)
                    {
                        // Any exception from the location action is caught, so push registration
                        // and closing still run.
                        try
                        {
                            ActivateLocationAction();
                        }
                        catch (Exception)
                        {
                        }

                    }


                    // Registration happens whenever push is enabled. Unregistering happens only
                    // when push is disabled and a device identifier is stored, so an empty
                    // identifier skips it.
                    if (Settings.PushNotificationsEnabled)
                    {
                        if (RegisterForPushNotificationsAction != null)
                        {
                            RegisterForPushNotificationsAction();
                        }

                    }
                    else if (!string.IsNullOrEmpty(Settings.PushNotificationsDeviceIdentifier) && UnregisterFromPushNotificationsAction != null)
                    {
                        UnregisterFromPushNotificationsAction();
                    }

                    // Close runs before IsBusy is cleared.
                    Close(this);

                    IsBusy = false;
                });
            }
        }

        public ICommand LogoutCommand
        {
            get
            {
                return new MvxCommand(async () =>
                {
                    IsBusy = true;

                    bool canClose = true;

					if (GarviLio.Core.Globals.MobileDispatches != null && GarviLio.Core.Globals.MobileDispatches.Dispatches != null)
					{
						foreach (MobileDispatch dispatch in GarviLio.Core.Globals.MobileDispatches.Dispatches)
						{
							string reason = string.Empty;

							// The reason text is discarded. The first dispatch that cannot be
							// removed ends the scan.
							if (!DispatchLogicController.DispatchCanBeRemoved(dispatch, ref reason))
							{
								canClose = false;
								break;
							}
						}
					}


					// Only the Mobile application type is blocked. Other types continue to logout
					// even with dispatches still in process.
					if (!canClose && ApplicationType == AppType.Mobile)
					{
						IsBusy = false;

						Mvx.Resolve<IMvxMessenger>().Publish(new DialogMessage(this) { Title = "Unable to logout", Message = "There are in process dispatches on this device" });

						return;
					}


					try
					{
						if (GarviLio.Core.Globals.MobileDispatches != null && GarviLio.Core.Globals.MobileDispatches.Dispatches != null)
						{
							foreach (MobileDispatch dispatch in GarviLio.Core.Globals.MobileDispatches.Dispatches)
							{
								// The tech is removed from downloaded dispatches one at a time. An
								// exception on one skips the remaining dispatches and Logout, and
								// lands in the catch below.
								if (dispatch.IsDownloaded)
								{
									await DispatchController.RemoveTechFromDispatch(dispatch.Dispatch, dispatch.Ctr);
								}
							}
						}
						
						await GarviLio.Core.Globals.Logout();

						IsBusy = false;

						Close(this);
					}
					catch (Exception ex)
					{
						// The two REST exception types get a fixed office-communication message.
						// Any other exception shows its own Message.
						if (ex is RestCommunicationException || ex is RestConnectionServerException)
						{
							IsBusy = false;
							Mvx.Resolve<IMvxMessenger>().Publish(new DialogMessage(this) { Title = "Unable to logout", Message = "Error communicating with the office" });
                            return;
						}

						IsBusy = false;
						Mvx.Resolve<IMvxMessenger>().Publish(new DialogMessage(this) { Title = "Unable to logout", Message = ex.Message });
					}
                });
            }
        }
        #endregion
    }
}
