/*
 * Customer list screen that opens the add-customer or customer-details screen, passing the chosen
 * customer and location numbers as custNo and locNo. For the default view it closes itself.
 */
using NorlaVo.RestControllers;
using LanvaVex;
using PritaBex;
using SolveTia;
using LanvaVex.ViewModels;

namespace SolteRex.Core.ViewModels
{
    public class CustomersViewModel : CustomersViewModelBase
    {
		public override void NavigateIntoAddCustomer()
		{
			ShowViewModel<AddCustomerViewModel>();
		}

		public override void NavigateIntoCustomerDetails(string szCustNo, string szLocNo)
		{
			ShowViewModel<CustomerDetailsViewModel>(new {custNo = szCustNo, locNo = szLocNo });
		}

		public override void NavigateIntoDefaultView()
		{
			Close(this);
		}
    }
}
