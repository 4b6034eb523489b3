/*
 * Lists the equipment at one customer location and forwards a tapped item to a details screen. The
 * location keys come from Init or a saved bundle and feed the fetch in OnAppearCommand. The
 * selection command hands the chosen item's own keys to a navigation hook that does nothing here.
 */
using System;
using MvvmCross.Core.ViewModels;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using LanvaVex.Controllers;
using NorlaVo.RestControllers;
using SolveTia.Models;

namespace LanvaVex.ViewModels
{
    public class CustomerEquipmentListViewModelBase : RenbedorViewModel
    {
        private string _custNo;
        private string _locNo;

        //This is an initializer method fot this ViewModel
        public void Init(string CustNo, string LocNo) 
        {
            _custNo = CustNo;
            _locNo = LocNo;
        }

        /// <summary>
        /// Restores the keys from SaveStateToBundle. A missing entry throws at ToString.
        /// </summary>
        protected override void ReloadFromBundle(IMvxBundle state)
        {
            base.ReloadFromBundle(state);
            _custNo = (state.Data["CustNo"]).ToString();
            _locNo = (state.Data["LocNo"]).ToString();
        }

        protected override void SaveStateToBundle(IMvxBundle bundle)
        {
            base.SaveStateToBundle(bundle);
            bundle.Data["CustNo"] = _custNo;
            bundle.Data["LocNo"] = _locNo;
        }

        private ObservableCollection<EquipmentModel> _equipmentList = new ObservableCollection<EquipmentModel>();

        public override ICommand OnAppearCommand
        {
            get
            {
                // The result is copied into a new collection and assigned once, so views get a
                // single change notification. On failure the old list remains and the error text
                // is set.
                return new MvxCommand(async () =>
                {
                    IsBusy = true;
                    try
                    {
                        List<EquipmentModel> lstEquipment = await EquipmentController.List(_custNo, _locNo);
                        ObservableCollection<EquipmentModel> equipList = new ObservableCollection<EquipmentModel>();
                        foreach (EquipmentModel equip in lstEquipment)
                        {
                            equipList.Add(equip);
                        }
                        EquipmentList = equipList;
                    }
                    catch (Exception ex)
                    {
                        SetErrorText(ex.Message);
                    }
                    IsBusy = false;
                });
            }
        }

        public ObservableCollection<EquipmentModel> EquipmentList
        {
            get { return _equipmentList; }
            set
            {
                _equipmentList = value;
                RaisePropertyChanged(() => EquipmentList);
            }
        }
        private MvxCommand<EquipmentModel> equipmentSelectedCommand;
        public MvxCommand<EquipmentModel> EquipmentSelectedCommand
        {
            get
            {
                // Created on first use and reused afterwards, unlike OnAppearCommand, which builds
                // a new command on every read.
                equipmentSelectedCommand = equipmentSelectedCommand ?? new MvxCommand<EquipmentModel>(DoEquipmentSelectedCommand);
                return equipmentSelectedCommand;
            }
        }

        private void DoEquipmentSelectedCommand(EquipmentModel equipment)
        {
            // Uses the CustNo and LocNo stored on the selected item, not this view model's fields,
            // together with its Counter.
            NavigateIntoCustomerEquipmentDetailsViewModel(equipment.CustNo, equipment.LocNo, equipment.Counter);
        }

        /// <summary>
        /// Base version is empty, so no navigation happens unless it is overridden.
        /// </summary>
        public virtual void NavigateIntoCustomerEquipmentDetailsViewModel(string CustNo, string LocNo, string equipCounter)
        {
        }
    }
}
