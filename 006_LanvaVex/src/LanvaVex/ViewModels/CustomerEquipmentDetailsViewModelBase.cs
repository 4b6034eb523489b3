/*
 * Loads and exposes the details of one piece of equipment, identified by customer number, location
 * number and a counter. The three keys come from Init or from a saved bundle, and each appear
 * fetches the matching record into Model.
 */
using System;
using MvvmCross.Core.ViewModels;
using System.Windows.Input;
using NorlaVo.RestControllers;
using SolveTia.Models;
using LanvaVex.Controllers;

namespace LanvaVex.ViewModels
{
    public class CustomerEquipmentDetailsViewModelBase : RenbedorViewModel
    {
        private string _custNo;
        private string _locNo;
        private string _counter;

        //This is an initializer method fot this ViewModel
        public void Init(string CustNo, string LocNo, string Counter)
        {
            _custNo = CustNo;
            _locNo = LocNo;
            _counter = Counter;
        }

        /// <summary>
        /// Restores the three keys written by SaveStateToBundle. A missing entry throws rather than
        /// giving an empty key.
        /// </summary>
        protected override void ReloadFromBundle(IMvxBundle state)
        {
            base.ReloadFromBundle(state);
            _custNo = (state.Data["CustNo"]).ToString();
            _locNo = (state.Data["LocNo"]).ToString();
            _counter = (state.Data["Counter"]).ToString();
        }

        protected override void SaveStateToBundle(IMvxBundle bundle)
        {
            base.SaveStateToBundle(bundle);
            bundle.Data["CustNo"] = _custNo;
            bundle.Data["LocNo"] = _locNo;
            bundle.Data["Counter"] = _counter;
        }

        public override ICommand OnAppearCommand
        {
            get
            {
                // A fresh command is built on each read of the property. If the load fails, Model
                // keeps its previous value and only the error text is set. IsBusy is cleared on
                // both paths.
                return new MvxCommand(async () =>
                {
                    IsBusy = true;
                    try
                    {
                        Model = await EquipmentController.Load(_custNo, _locNo, _counter);
                    }
                    catch (Exception ex)
                    {
                        SetErrorText(ex.Message);
                    }
                    IsBusy = false;
                });
            }
        }
        private EquipmentModel _model;

        public EquipmentModel Model
        {
            get { return _model; }
            set
            {
                _model = value;
                RaisePropertyChanged(() => Model);
            }
        }
    }
}
