/*
 * Handles the welcome screen's ways forward and any pending warning. NavigateIntoApp checks the
 * connection server version before showing MainViewModel, and account setup goes straight to
 * SetupAccountViewModel. Warnings arrive by message, are stored, and are shown once when
 * OnAppearCommand is next read.
 */
using NorlaVo.RestControllers;
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;
using SolteRex.Core.Models;
using PritaBex.Models;
using LanvaVex.ApplicationObjects;
using LanvaVex.Controllers;
using LanvaVex.ViewModels;
using SolveTia.Models;
using System.Windows.Input;
using MvvmCross.Platform;

namespace SolteRex.Core.ViewModels
{
    public class WelcomeViewModel : WelcomeViewModelBase
    {
        public string Warning { get; set; }
        private readonly MvxSubscriptionToken _token;
        private readonly IMvxMessenger _messenger;

        public WelcomeViewModel(IMvxMessenger messenger)
        {
            _messenger = messenger;
            // The token is kept in a field so the messenger keeps this subscription alive.
            _token = _messenger.Subscribe<WarningMessage>(OnWarningMessageReceived);
        }

        private void OnWarningMessageReceived(WarningMessage message)
        {
            Warning = message.Message;
        }

        public override async void NavigateIntoApp()
        {
            var eserverversion = RestBaseController.ConnectionServerVersion;

            // The check runs only when a version is recorded. A negative compareVersion result
            // against 13.0.62 shows an OK dialog through the messenger, saves a new empty
            // CredentialsModel over the stored credentials, and stays on this screen.
            if (!string.IsNullOrEmpty(eserverversion) && ESCVersionController.compareVersion(eserverversion, "13.0.62") < 0)
            {
                Mvx.Resolve<IMvxMessenger>().Publish(new DialogMessage(this)
                {
                    Title = "Incorrect Connection Server Version",
                    Message = "You need to update your Connection server to version 13.0.62 before using the Management app",
                    Buttons = DialogMessage.Style.Ok,
                    OkAction = () => { }
                });
                await Mvx.Resolve<ISettingsProvider>().SaveCredentailsAsync(new CredentialsModel());
                return;
            }

            ShowViewModel<MainViewModel>();
        }

        public override void NavigateIntoSetupAccount()
        {
            ShowViewModel<SetupAccountViewModel>();
        }

        public override ICommand OnAppearCommand
        {
            get
            {
                // The warning is shown as a side effect of reading this property and then cleared,
                // so it appears only once.
                if (!string.IsNullOrEmpty(Warning))
                {
                    DisplayMessage("", Warning);
                    Warning = string.Empty;
                }
                return base.OnAppearCommand;
            }
        }
    }
}
