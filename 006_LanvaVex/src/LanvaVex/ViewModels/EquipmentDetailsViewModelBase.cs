/*
 * Shows one equipment entry of a dispatch, with an edit option when EditableMode is set. Start
 * resolves the dispatch and closes the screen when no list ID is given or no entry matches it;
 * otherwise the dispatch's current entry becomes the Model, and the settings are loaded. On each
 * appearance the screen either closes, when the edit screen set CloseOnAppear, or refreshes every
 * binding of the Model. Editing goes through an empty virtual navigation hook.
 */
using GarviLio.Core;
using PritaBex.Models;
using SolveTia;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace LanvaVex.ViewModels
{
    public class EquipmentDetailsViewModelBase : EquipmentBaseViewModel
    {
        private string _dispatchID;
        private string _listID;
        private bool _EditableMode;
        /// <summary>
        /// Static flag set by the edit screen after an iOS save; the next appearance here clears it
        /// and closes this screen.
        /// </summary>
        public static bool CloseOnAppear { get; set; }

        public bool EditableMode
        {
            get { return _EditableMode; }
            set
            {
                _EditableMode = value;
                RaisePropertyChanged(() => EditableMode);
            }
        }

        public EquipmentDetailsViewModelBase()
        {
        }


        public void Init(string DispatchID, string ListID, bool EditableMode)
        {
            _dispatchID = DispatchID;
            _listID = ListID;
            // Written to the field, so no change notification is raised here.
            _EditableMode = EditableMode;
        }

        public override void Start()
        {
            base.Start();
            Dispatch = Globals.GetDispatch(_dispatchID);
            if (string.IsNullOrEmpty(_listID))
            {
                Close(this);
            }
            else
            {
                // Guid.Parse throws on a malformed ID; when no entry matches, the screen closes
                // before Model is assigned.
                if (!Dispatch.FindEquipment(Guid.Parse(_listID)))
                {
                    Close(this);
                    return;
                }
                // Same object as in the dispatch, so changes saved into it by the edit screen show
                // here after the refresh on appear.
                Model = Dispatch.CurrentEquipmentEntry;
            }

            InitEquipmentSettingsCommand.Execute(null);

        }

        public override ICommand OnAppearCommand
        {
            get
            {
                return new MvxCommand(async () =>
                {
                    // On iOS a 5 ms delay after setting IsBusy lets the busy indicator appear
                    // before the rest runs.
                    if (OperatingSystem == OSType.iOS)
                    {
                        IsBusy = true;
                        await Task.Delay(5);
                    }

                    if (CloseOnAppear)
                    {
                        // Cleared before closing, so the flag applies to one appearance only.
                        CloseOnAppear = false;
                        Close(this);
                        return;
                    }

                    // Model is null when Start closed the screen early.
                    if (Model != null)
                        Model.RaiseAllPropertiesChanged();

                    IsBusy = false;

                });
            }
        }

        public ICommand EditEquipmentCommand
        {
            get
            {
                return new MvxCommand(async () =>
               {
                   if (OperatingSystem == OSType.iOS)
                   {
                       IsBusy = true;
                       await Task.Delay(5);
                   }
                   // Passes the entry's ListID; the edit screen works on a copy of this entry.
                   NavigateIntoEquipmentEditViewModel(Dispatch.DispatchID, Model.ListID);
                   IsBusy = false;
               });
            }
        }

        public virtual void NavigateIntoEquipmentEditViewModel(string dispatchID, Guid listID)
        {
        }
    }
}
