/*
 * Lists the equipment of one dispatch and opens its details or a new entry editor through empty
 * virtual hooks. Init stores the dispatch ID and edit mode, and Start resolves the dispatch. Each
 * appearance calls the dispatch's EquipmentChanged so edits saved on other screens show.
 * GetAllEquipmentCommand fetches the equipment for the dispatch's customer, location and dispatch
 * number from the server, logs each name and hands the result to the dispatch; errors are shown
 * with DisplayError.
 */
using GarviLio.Core;
using SolveTia;
using MvvmCross.Core.ViewModels;
using System;
using SolteRex.Core;
using System.Windows.Input;
using NorlaVo.RestControllers;

namespace LanvaVex.ViewModels
{
    public class EquipmentListViewModelBase : RenbedorViewModel
    {
        private string _dispatchID;
        private MobileDispatch m_dispatch;
        private bool _EditableMode;

        public MobileDispatch Dispatch
        {
            get { return m_dispatch; }
            set
            {
                m_dispatch = value;
                RaisePropertyChanged(() => Dispatch);
            }
        }

        public bool EditableMode
        {
            get { return _EditableMode; }
            set
            {
                _EditableMode = value;
                RaisePropertyChanged(() => EditableMode);
            }
        }

        public void Init(string DispatchID , bool EditableMode)
        {
            _dispatchID = DispatchID;
            // Written to the field without notification; it is later passed on to each details
            // screen.
            _EditableMode = EditableMode;
        }

        public override void Start()
        {
            base.Start();
            Dispatch = Globals.GetDispatch(_dispatchID);
        }

        public override ICommand OnAppearCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    IsBusy = true;

                    // Runs on each appearance, including the return from details and edit screens.
                    Dispatch.EquipmentChanged();

                    IsBusy = false;
                });
            }
        }

        public ICommand EquipmentSelectedCommand
        {
            get
            {
                return new MvxCommand<EquipmentEntry>((m) =>
                {
                    // Passes the tapped entry's ListID and this screen's edit mode to the details
                    // hook.
                    NavigateIntoEquipmentDetailsViewModel(Dispatch.DispatchID, m.ListID, _EditableMode);
                    return;
                });
            }
        }

        public ICommand AddEquipmentCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    // No list ID is passed, so the edit screen creates a new entry.
                    NavigateIntoEquipmentEditViewModel(Dispatch.DispatchID);
                });
            }
        }

        public ICommand GetAllEquipmentCommand
        {
            get
            {
                return new MvxCommand(async () =>
                {
                    IsBusy = true;
                    try
                    {
                        // Queries by the dispatch's customer, location and dispatch numbers; the
                        // dispatch itself processes the returned list.
                        var equipmentList = await EquipmentController.List(Dispatch.CustNo, Dispatch.LocNo, Dispatch.Dispatch);
                        foreach (var eq in equipmentList)
                        {
                            TraceEx.Info("Received " + eq.Name);
                        }
                        Dispatch.ProcessEquipmentListResults(equipmentList);
                    }
                    catch (Exception e)
                    {
                        DisplayError(e.Message);
                    }
                    // Reached after success or a shown error, so busy is always cleared.
                    IsBusy = false;
                });
            }
        }

        public virtual void NavigateIntoEquipmentDetailsViewModel(string dispatchID, Guid listID, bool editableMode)
        {
        }

        public virtual void NavigateIntoEquipmentEditViewModel(string dispatchID)
        {
        }
    }
}
