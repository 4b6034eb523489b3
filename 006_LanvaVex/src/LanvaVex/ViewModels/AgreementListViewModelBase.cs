/*
 * Lists the service agreements of one dispatch. Init stores the dispatch ID and Start loads the
 * dispatch through Globals. Selecting an entry passes the dispatch ID and the entry's Number to an
 * overridable navigation hook. Init must run before Start.
 */
using GarviLio.Core;
using MvvmCross.Core.ViewModels;
using SolveTia;
using System.Windows.Input;
namespace LanvaVex.ViewModels
{
    public class AgreementListViewModelBase : RenbedorViewModel
    {
        public AgreementListViewModelBase()
        {
        }

        string _dispatchID;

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
        
        /// <summary>
        /// True when the dispatch has no agreement list or an empty one. It reads m_dispatch, so it
        /// only means something after Start has set Dispatch.
        /// </summary>
        public bool IsAgreementsListEmpty
        {
            get
            {
                return (m_dispatch.ServiceAgreements == null ||
                        m_dispatch.ServiceAgreements.Count == 0);
            }
        }
        public void Init(string DispatchID)
        {
            _dispatchID = DispatchID;
        }

        public override void Start()
        {
            base.Start();
            Dispatch = Globals.GetDispatch(_dispatchID);
        }

        public ICommand AgreementSelectedCommand
        {
            get
            {
                // The selected entry's Number is what gets passed as the agreementID argument.
                return new MvxCommand<ServiceAgreementEntry>(m =>
                                        NavigateIntoAgreementDetailsViewModel(Dispatch.DispatchID, m.Number)
                                        );
            }
        }

        /// <summary>
        /// This is empty here, so selecting an entry does nothing unless a subclass overrides it.
        /// </summary>
        public virtual void NavigateIntoAgreementDetailsViewModel(string dispatchID, string agreementID)
        {
        }
    }
}
