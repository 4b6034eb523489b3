/*
 * Lists the active agreements of a customer location and shows one in detail on the same view
 * model. Init or a restored bundle supplies the customer and location numbers. OnAppearCommand
 * fetches the agreements for those numbers and keeps only the active ones.
 * ShowAgreementDetailsCommand loads the full agreement into Model and sets ShowDetail.
 * CloseDetailsCommand clears ShowDetail. IsBusy is raised around each remote call.
 */
using System;

using MvvmCross.Core.ViewModels;
using SolveTia.Models;
using System.Collections.ObjectModel;
using NorlaVo.RestControllers;
using System.Windows.Input;
using MvvmCross.Core.Navigation;
using LanvaVex.Core;

using System.Collections.Generic;
using NorlaVo;

namespace LanvaVex.ViewModels
{
    public class CustomerAgreementViewModelBase : RenbedorViewModel
	{
        string _custNo;
        string _locNo;

		bool _showDetail;
		ObservableCollection<AgreementModel> _agreementCollection = new ObservableCollection<AgreementModel>();
		MvxCommand<AgreementModel> showAgreementDetailsCommand;
		AgreementModel _model;
		MvxCommand closeDetailsCommand;
           
		public CustomerAgreementViewModelBase ()
		{
		}

        public void Init(string CustNo, string LocNo)
        {
            _custNo = CustNo;
            _locNo = LocNo;
        }

        /// <summary>
        /// Reads back the same CustNo and LocNo keys that SaveStateToBundle writes, so the key
        /// names in the two methods must stay in step.
        /// </summary>
        protected override void ReloadFromBundle(IMvxBundle state)
        {
            base.ReloadFromBundle(state);

            _custNo = state.Data["CustNo"].ToString();
            _locNo = state.Data["LocNo"].ToString();
        }

        protected override void SaveStateToBundle(IMvxBundle bundle)
        {
            base.SaveStateToBundle(bundle);

            bundle.Data["CustNo"] = _custNo;
            bundle.Data["LocNo"] = _locNo;
        }

		public override ICommand OnAppearCommand
		{
			get
			{
				return new MvxCommand(async () =>
				{
					IsBusy = true;
					try
					{
                        var list = await AgreementController.List(_custNo, _locNo);
                        // The filtered list goes into a fresh collection that is assigned whole.
                        // The binding gets one property change rather than one per item, and
                        // inactive agreements never reach it.
                        var obs = new ObservableCollection<AgreementModel>();
                        foreach (var agree in list)
                            if (agree.Active) obs.Add(agree);
						AgreementCollection = obs;
					}
					catch (System.Exception ex)
					{
						// On failure the previous collection stays in place and the message is
						// shown.
						SetErrorText(ex.Message);
					}
					IsBusy = false;
				});
			}
		}

		public ObservableCollection<AgreementModel> AgreementCollection
		{
			get{ return _agreementCollection; }
			set
			{
				_agreementCollection = value;
				RaisePropertyChanged(() => AgreementCollection);
			}
		}

		public bool ShowDetail
		{
			get { return _showDetail; }
			set
			{
				_showDetail = value;
				RaisePropertyChanged(() => ShowDetail);
			}
		}

		public MvxCommand<AgreementModel> ShowAgreementDetailsCommand
		{
			get
			{
				// The command is created on first read and reused after that.
				showAgreementDetailsCommand = showAgreementDetailsCommand ?? new MvxCommand<AgreementModel>(DoShowAgreementDetailsCommand);
				return showAgreementDetailsCommand;
			}
		}

		async private void DoShowAgreementDetailsCommand(AgreementModel selectedAgreement)
		{
			IsBusy = true;
			try
			{
                // Loads using the selected row's own customer, location and agreement numbers, not
                // the stored _custNo and _locNo.
                Model = await AgreementController.Load(selectedAgreement.CustNo, selectedAgreement.LocNo, selectedAgreement.Agreement);
				ShowDetail = true;
			}
			catch (RestTaskCanceledException)
			{
				// A cancelled request returns here without showing any error, so the lines after
				// the try block do not run.
				return;
			}
			catch (Exception e)
			{
				SetErrorText(e.Message);
			}
			IsBusy = false;
		}
	
		public AgreementModel Model
		{
			get { return _model; }
			set
			{
				_model = value;
				RaisePropertyChanged(() => Model);
			}
		}

		public MvxCommand CloseDetailsCommand
		{
			get
			{
				closeDetailsCommand = closeDetailsCommand ?? new MvxCommand(DoCloseDetailsCommand);
				return closeDetailsCommand;
			}
		}

		void DoCloseDetailsCommand()
		{
			// This only hides the detail; Model keeps the last agreement that was loaded.
			ShowDetail = false;
		}
	}
}
