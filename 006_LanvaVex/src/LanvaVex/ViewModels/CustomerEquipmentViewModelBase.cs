/*
 * Shows a customer location's equipment together with a detail panel for the selected item, and
 * keeps equipment settings in local storage. On each appear, locally stored settings are loaded,
 * with a default object as fallback. Fresh settings are then fetched from the server and saved, at
 * most once per process run, and the equipment list is fetched. Selecting an item loads its full
 * record into Model, builds Name from it and shows the detail panel. CloseDetailsCommand hides
 * that panel again.
 */
using System;
using MvvmCross.Core.ViewModels;
using System.Windows.Input;
using NorlaVo.RestControllers;
using LanvaVex.Controllers;
using SolveTia.Models;
using System.Collections.ObjectModel;
using RalroVo;
using System.Collections.Generic;

namespace LanvaVex.ViewModels
{
    public class CustomerEquipmentViewModelBase : RenbedorViewModel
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
        /// Static, so it is shared by every instance in the process. It is set only after a
        /// successful fetch and save, so a failed refresh is retried on the next appear.
        /// </summary>
        public static bool DidRefreshedEquipmentSettings;

        private EquipmentSettings m_EquipmentSettings;
        public EquipmentSettings EquipmentSettings
        {
            get { return m_EquipmentSettings; }
            set
            {
                m_EquipmentSettings = value;
                RaisePropertyChanged(() => EquipmentSettings);
            }
        }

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

        /// <summary>
        /// The settings refresh and the list fetch have separate try blocks, so a settings error
        /// still lets the equipment list load. Both errors go to the same error text, and the later
        /// one overwrites the earlier.
        /// </summary>
        public override ICommand OnAppearCommand
        {
            get
            {
                return new MvxCommand(async () =>
                {
                    IsBusy = true;
                    // Local settings are read on every appear, even after the remote refresh has
                    // already been done.
                    EquipmentSettings = DataStore.LoadEquipmentSettings();
                    if (EquipmentSettings == null)
                    {
                        EquipmentSettings = new EquipmentSettings();
                    }
                    if (!DidRefreshedEquipmentSettings)
                    {
                        try
                        {
                            EquipmentAddSettingsModel settings =
                                await EquipmentController.LoadEquipmentAddSettings();
                            // The fetched values are merged into the existing settings object,
                            // which may be the default created just above, before that object is
                            // saved.
                            EquipmentSettings.FillFromEquipmentSettingsModel(settings);
                            await DataStore.SaveEquipmentSettingsAsync(EquipmentSettings);
                            DidRefreshedEquipmentSettings = true;
                        }
                        catch (Exception e)
                        {
                            SetErrorText("Loading equipment settings: " + e.Message);
                        }
                    }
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
                    catch (Exception e)
                    {
                        SetErrorText(e.Message);
                    }
                    IsBusy = false;
                });
            }
        }

        private ObservableCollection<EquipmentModel> _equipmentList = new ObservableCollection<EquipmentModel>();

        public ObservableCollection<EquipmentModel> EquipmentList
        {
            get { return _equipmentList; }
            set
            {
                _equipmentList = value;
                RaisePropertyChanged(() => EquipmentList);
            }
        }
        private bool _showDetail = false;
        public bool ShowDetail
        {
            get { return _showDetail; }
            set
            {
                // Equal values are dropped, so setting true twice raises only one notification.
                if (value == _showDetail) return;
                _showDetail = value;
                RaisePropertyChanged(() => ShowDetail);
            }
        }

        private MvxCommand<EquipmentModel> showEquipmentDetailsCommand;
        public MvxCommand<EquipmentModel> ShowEquipmentDetailsCommand
        {
            get
            {
                // Created once and reused, so views bound to it keep the same instance.
                showEquipmentDetailsCommand = showEquipmentDetailsCommand ?? new MvxCommand<EquipmentModel>(DoShowEquipmentDetailsCommand);
                return showEquipmentDetailsCommand;
            }
        }

        /// <summary>
        /// This is async void, so callers cannot await it or see its exceptions. It handles them
        /// itself: a cancelled request returns at once, skipping both the error text and the IsBusy
        /// reset below. Other errors set the error text.
        /// </summary>
        private async void DoShowEquipmentDetailsCommand(EquipmentModel selectedEquipment)
        {
            IsBusy = true;
            try
            {
                Model = await EquipmentController.Load(selectedEquipment.CustNo, selectedEquipment.LocNo, selectedEquipment.Counter);
                if (Model != null)
                {
                    // Name is only updated when a record came back. For example, Mfg "AB" and
                    // Model "200" give "AB 200". A null result keeps the previous Name, and the
                    // panel still opens.
                    Name = Model.Mfg + " " + Model.Model;
                }
                ShowDetail = true;
            }
            catch (RestTaskCanceledException) { return; }
            catch (Exception e)
            {
                SetErrorText(e.Message);
            }
            IsBusy = false;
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
        private string _Name;

        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        private MvxCommand closeDetailsCommand;
        public MvxCommand CloseDetailsCommand
        {
            get
            {
                // Only hides the panel. Model and Name keep their values until the next selection.
                closeDetailsCommand = closeDetailsCommand ?? new MvxCommand(DoCloseDetailsCommand);
                return closeDetailsCommand;
            }
        }

        private void DoCloseDetailsCommand()
        {
            ShowDetail = false;
        }
    }
}
