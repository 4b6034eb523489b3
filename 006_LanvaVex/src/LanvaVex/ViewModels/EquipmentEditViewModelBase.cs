/*
 * Edits a copy of an existing equipment entry or creates a new one, and writes it back to the
 * dispatch on save. Start builds a new entry with a fresh ListID when no list ID is given, or
 * copies the dispatch's current entry, so cancelling leaves the dispatch unchanged. Saving
 * requires a manufacturer, copies the Model into the existing entry or adds it as new, notifies
 * the dispatch and persists all dispatches before closing. The service agreement picker replies
 * through the messenger, and a static opener field makes only the instance that opened the picker
 * apply the reply.
 */
using NorlaVo.RestControllers;
using GarviLio.Core;
using PritaBex.Models;
using LanvaVex.Controllers;
using SolveTia;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace LanvaVex.ViewModels
{
    public class EquipmentEditViewModelBase : EquipmentBaseViewModel
    {
        private string _dispatchID;
        private string _listID;
        /// <summary>
        /// Kept for the view model's lifetime; the messenger's default subscription is weak, so it
        /// lasts only while this token is referenced.
        /// </summary>
        private readonly MvxSubscriptionToken _token;
        /// <summary>
        /// Static; every live edit screen receives the picker message, and only the one stored here
        /// acts on it.
        /// </summary>
        private static EquipmentEditViewModelBase _pickerOpener;

        public EquipmentEditViewModelBase()
        {
            _token = Mvx.Resolve<IMvxMessenger>().Subscribe<GenericPickerMessage>(OnGenericPickerMessage);
        }

        public void Init(string DispatchID, string ListID)
        {
            _dispatchID = DispatchID;
            _listID = ListID;
        }

        public override void Start()
        {
            base.Start();
            Dispatch = Globals.GetDispatch(_dispatchID);
            if (string.IsNullOrEmpty(_listID))
            {
                // New entries start Modified and Attached with a fresh ListID, so save adds them
                // as they are.
                Model = new EquipmentEntry();
                Model.ListID = Guid.NewGuid();
                Model.Modified = true;
                Model.Attached = true;
            }
            else
            {
                if (!Dispatch.FindEquipment(Guid.Parse(_listID)))
                {
                    Close(this);
                    return;
                }
                Model = new EquipmentEntry();
                // Works on a copy, so edits reach the dispatch only through SaveEquipmentCommand.
                Model.CopyFrom(Dispatch.CurrentEquipmentEntry);
            }
            InitEquipmentSettingsCommand.Execute(null);
        }


        /// <summary>
        /// Built anew on each get, with a blank entry first so the user can choose no agreement;
        /// agreements A and B give ["", A, B].
        /// </summary>
        public List<ServiceAgreementEntry> AgreementList
        {
            get
            {
                var list = Dispatch.ServiceAgreements.ToList();
                list.Insert(0, new ServiceAgreementEntry() {Number = "" });

                return list;
            }
        }

        private ServiceAgreementEntry m_SelectedAgreement;
        public ServiceAgreementEntry SelectedAgreement
        {
            get
            {
                if (m_SelectedAgreement == null)
                {
                    // Lazily matches the model's agreement number; an empty number selects the
                    // blank entry, and a null number matches none and returns null.
                    m_SelectedAgreement = AgreementList.Where(entry => entry.Number == Model.SerAgrNo).FirstOrDefault();
                }
                return m_SelectedAgreement;
            }
            set
            {
                m_SelectedAgreement = value;
                // Selecting the blank entry sets the model's agreement number to "".
                Model.SerAgrNo = m_SelectedAgreement.Number;
            }
        }

        public ICommand SaveEquipmentCommand
        {
            get
            {
                return new MvxCommand(async () =>
                 {

                     if (!Validate())
                     {
                         return;
                     }

                     IsBusy = true;
                     if (OperatingSystem == OSType.iOS)
                     {
                         await Task.Delay(5);
                     }

                     // An existing ListID copies the edits into the dispatch's own entry; a new
                     // ListID adds this Model object itself.
                     if (Dispatch.FindEquipment(Model.ListID))
                     {
                         Dispatch.CurrentEquipmentEntry.CopyFrom(Model);
                         Dispatch.CurrentEquipmentEntry.Modified = true;
                         if (OperatingSystem == OSType.iOS)
                         {
                             // Makes the details screen close itself when it appears again on iOS.
                             EquipmentDetailsViewModelBase.CloseOnAppear = true;
                         }
                     }
                     else
                     {
                         Dispatch.Equipment.Add(Model);
                     }
                     Dispatch.EquipmentChanged();
                     // Persistence runs after the dispatch is notified, and the screen closes only
                     // after it completes.
                     await Globals.PersistMobileDispatches();

                     IsBusy = false;
                     Close(this);
                 });
            }
        }

        public ICommand CancelCommand
        {
            get
            {
                // Asks for confirmation; Yes closes without touching the dispatch because only the
                // copy was edited.
                return new MvxCommand(() =>
                {
                    Mvx.Resolve<IMvxMessenger>().Publish(new DialogMessage(this)
                    {
                        Title = "Equipment",
                        Message = "Are you sure you want to discard the changes?",
                        Buttons = DialogMessage.Style.YesNo,
                        YesAction = () =>
                        {
                            Close(this);
                        }
                    });
                });
            }
        }

        /// <summary>
        /// Only the manufacturer is required; when it is missing, a dialog explains and the save
        /// stops.
        /// </summary>
        private bool Validate()
        {
            var messenger = Mvx.Resolve<IMvxMessenger>();
            if(string.IsNullOrEmpty(Model.Mfg))
            {
                messenger.Publish(new DialogMessage(this)
                {
                    Title = "Validation",
                    Message = "Manufacturer is required to save the equipment!",
                    Buttons = DialogMessage.Style.Ok,
                });
                return false;
            }


            return true;


        }


        private void OnGenericPickerMessage(GenericPickerMessage message)
        {
            // Matches the message key against agreement numbers; an unknown key or another
            // screen's picker leaves the selection unchanged.
            var agreement = AgreementList.Where(k => k.Number == message.Key).FirstOrDefault();
            if (agreement != null && _pickerOpener == this)
                SelectedAgreement = agreement;
        }

        public virtual void NavigateIntoSelectAgreement()
        {
        }

        public ICommand SelectAgreementCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    // Set before navigating so the reply from the picker is accepted by this
                    // instance.
                    _pickerOpener = this;
                    NavigateIntoSelectAgreement();

                });
            }
        }
    }
}
