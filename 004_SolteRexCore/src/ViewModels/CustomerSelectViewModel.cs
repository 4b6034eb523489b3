/*
 * Customer picker screen that supplies the concrete navigation targets its base class calls,
 * passing the customer and location numbers to each target screen. NavigateIntoDefaultView closes
 * this screen instead of opening another one. It repeats CustomerDetailsViewModel's two map
 * commands: billing directions built from Model through MapURLController, and Apple Maps
 * directions built from LocationModel.
 */
using System;
using System.Windows.Input;
using LanvaVex.ViewModels;
using MvvmCross.Plugins.File;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.WebBrowser;
using MvvmCross.Platform;
using LanvaVex.Controllers;

namespace SolteRex.Core.ViewModels
{
    public class CustomerSelectViewModel : CustomerSelectViewModelBase
    {
        /// <summary>
        /// The messenger is only handed on to the base class.
        /// </summary>
        public CustomerSelectViewModel(IMvxMessenger messenger) : base(messenger)
        {
        }

        public override void NavigateIntoAddCustomer()
        {
            ShowViewModel<AddCustomerViewModel>();
        }

		public override void NavigateIntoDefaultView()
        {
            Close(this);
        }

		/// <summary>
		/// Unlike CustomerDetailsViewModel, this forwards the caller value it is given rather than
		/// a fixed one, so the add-dispatch screen receives the origin passed in.
		/// </summary>
		public override void NavigateIntoAddDispatchViewModel(string custNo, string locNo, AddDispatchViewModelBase.NavigatedFromEnum NavigatedFrom)
        {
            ShowViewModel<AddDispatchViewModel>(new { custNo = custNo, locNo = locNo, NavFrom = NavigatedFrom });
        }
        
		public override void NavigateIntoQuoteEditDetailsViewModel(string quoteID)
		{
			//Quotes screen has been removed
		}
        
		public override void NavigateIntoHistoryListViewModel(string custNo, string locNo) 
        {
            ShowViewModel<HistoryListViewModel>(new { custNo = custNo, locNo = locNo });
        }
        
		public override void NavigateIntoCustomerAgreementList(string custNo, string locNo) 
        {
            ShowViewModel<CustomerAgreementViewModel>(new { custNo = custNo, locNo = locNo });
        }
        
		public override void NavigateIntoCustomerEquipmentList(string custNo, string locNo) 
        {
            ShowViewModel<CustomerEquipmentViewModel>(new { custNo = custNo, locNo = locNo });
        }
        
		public override void NavigateIntoCustomerDocumentList(string custNo, string locNo)
        {
            ShowViewModel<CustomerDocumentListViewModel>(new { custNo = custNo, locNo = locNo });
        }

		public override void NavigateIntoEditContact()
		{
			ShowViewModel<CustomerContactViewModel>();
		}

		/// <summary>
		/// Errors from a missing address or from the browser task are not caught here.
		/// </summary>
		public ICommand NavigateBillingCommand
		{
			get
			{
                return new MvxCommand(() =>
                {
                    if (!string.IsNullOrWhiteSpace(Model.Address.FormattedAddress))
                    {
						MvvmCross.Plugins.WebBrowser.PluginLoader.Instance.EnsureLoaded();
						var webService = Mvx.Resolve<IMvxWebBrowserTask>();
						webService.ShowWebPage(MapURLController.MapURL(Model.Address.FormattedAddress));
					}
                }
                );
			}
		}

		/// <summary>
		/// Newline-separated address lines become commas, and the whole text is then
		/// percent-escaped so it fits the q query parameter. Any exception is reported through
		/// DisplayError.
		/// </summary>
		public ICommand NavigateiOSCommand
		{
            get
            {
                return new MvxCommand(() =>
                {
                    // http://developer.xamarin.com/guides/ios/application_fundamentals/Deep_Linking/ck
                    // http://www.codeproject.com/Articles/247325/iOS-Use-Map-Deep-Linking-to-Enable-Navigating-Dire
                    try
                    {
                        if (!string.IsNullOrWhiteSpace(LocationModel.Address.FormattedAddress))
                        {
							// Loaded before resolving so that IMvxWebBrowserTask is registered.
							MvvmCross.Plugins.WebBrowser.PluginLoader.Instance.EnsureLoaded();
							string address = LocationModel.Address.FormattedAddress;
							address = address.Replace("\n", ",");
							address = Uri.EscapeDataString(address);
							string mapURL = string.Format("http://maps.apple.com/?q={0}", address);
							var webService = Mvx.Resolve<IMvxWebBrowserTask>();
							webService.ShowWebPage(mapURL);
                        }
                    }
                    catch (Exception ex)
                    {
                        DisplayError("Can't open directions: " + ex.Message);
                    }
                }
                );
            }
		}
	}
}
