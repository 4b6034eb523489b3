/*
 * Agreement list screen that opens the details screen for a chosen agreement, passing the dispatch
 * and agreement IDs as navigation parameters.
 */
using LanvaVex.ViewModels;

namespace SolteRex.Core.ViewModels
{
    public class AgreementListViewModel : AgreementListViewModelBase
    {
		public override void NavigateIntoAgreementDetailsViewModel(string dispatchID, string agreementID)
		{
			ShowViewModel <AgreementDetailsViewModel>(new { dispatchID = dispatchID, agreementID = agreementID });
		}
    }
}
