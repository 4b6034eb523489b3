/*
 * Settings view model that adds two commands to its base: one clears the tech-group data store and
 * then logs out, and the other closes the view.
 */
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using SolteRex.Core.Services;
using SolteRex.Core.Models;
using MvvmCross.Plugins.Messenger;

namespace SolteRex.Core.ViewModels
{
    public class SettingsViewModel : LanvaVex.ViewModels.SettingsViewModelBase
    {
        public SettingsViewModel(IMvxMessenger messenger)
            :base(messenger)
        {
        }

        /// <summary>
        /// Each read builds a new command; the store is dumped before the inherited logout runs, in
        /// that order.
        /// </summary>
        public System.Windows.Input.ICommand ManagementLogOut
        {
            get
            {
                return new MvxCommand(() =>
                {
                    Mvx.Resolve<ITechGroupDataStore>().DumpData();
                    LogoutCommand.Execute(null);
                });
            }
        }

        public System.Windows.Input.ICommand CancelCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    Close(this);
                });
            }
        }
    }
}
