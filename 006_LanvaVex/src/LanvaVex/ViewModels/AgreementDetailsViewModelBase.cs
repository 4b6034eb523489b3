/*
 * Shows one service agreement of a dispatch. Init stores the dispatch and agreement IDs. Start
 * then loads the dispatch through Globals and picks the agreement whose AgreementID matches.
 * CloseCommand closes this view model. Init has to run before Start, because Start only reads the
 * IDs that Init stored.
 */
using GarviLio.Core;
using LanvaVex.ViewModels;
using SolveTia;
using SolveTia.Models;
using MvvmCross.Core.ViewModels;
using System.Windows.Input;
using System.Linq;

namespace LanvaVex.ViewModels
{
    public class AgreementDetailsViewModelBase : RenbedorViewModel
    {
        public AgreementDetailsViewModelBase()
        {
        }

        string _dispatchID;
        string _agreementID;

        MobileDispatch m_dispatch;
        public MobileDispatch Dispatch
        {
            get { return m_dispatch; }
            set
            {
                m_dispatch = value;
                RaisePropertyChanged(() => Dispatch);
            }
        }
        public void Init(string DispatchID, string AgreementID)
        {
            _dispatchID = DispatchID;
            _agreementID = AgreementID;
        }

        public override void Start()
        {
            base.Start();
            Dispatch = Globals.GetDispatch(_dispatchID);
            // FirstOrDefault leaves Model null when no agreement has the stored ID. With duplicate
            // IDs, the first one in list order wins.
            Model = Dispatch.ServiceAgreements.Where(a => a.AgreementID == _agreementID).FirstOrDefault();
        }

        ServiceAgreementEntry m_Model;
        public ServiceAgreementEntry Model
        {
            get { return m_Model; }
            set
            {
                m_Model = value;
                RaisePropertyChanged(() => Model);
            }
        }

        public ICommand CloseCommand
        {
            get
            {
                // A new command object is built on every read of this property.
                return new MvxCommand(() =>
                {
                    Close(this);
                });
            }
        }
    }
}
