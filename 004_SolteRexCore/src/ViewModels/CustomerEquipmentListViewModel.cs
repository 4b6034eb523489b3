/*
 * Equipment list screen that opens the equipment details for a chosen item, passing the customer
 * and location numbers and the equipment counter as Counter.
 */
using LanvaVex.ViewModels;
using SolveTia;
using MvvmCross.Core.ViewModels;

namespace SolteRex.Core.ViewModels
{
    public class CustomerEquipmentListViewModel : CustomerEquipmentListViewModelBase
    {
        public override void NavigateIntoCustomerEquipmentDetailsViewModel(string custNo, string locNo, string equipCounter)
        {
            ShowViewModel<CustomerEquipmentDetailsViewModel>(new { custNo = custNo, locNo = locNo, Counter = equipCounter } );
        }
	}
}
