/*
 * Backs a customer search and selection screen. A search term goes to CustomerController.List and
 * the results fill SearchResults. Picking a result loads that customer into
 * MobileDispatches.CurrentCustomer, persists it and calls the navigation hook. Static properties
 * let a screen transition or a customer-details jump be queued, and OnAppearCommand performs and
 * clears it the next time a screen of this type appears. The navigation methods are empty virtual
 * hooks that subclasses fill in.
 */
using NorlaVo.RestControllers;
using PritaBex.Models;
using SolveTia.Models;
using LanvaVex.Controllers;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using static GarviLio.Core.Globals;

namespace LanvaVex.ViewModels
{
	public class CustomersViewModelBase : RenbedorViewModel
    {
        /// <summary>
        /// Static and shared by every instance; None means no transition is pending.
        /// </summary>
        public static ScreenTransitionMessage.Screens ShouldTransition;
		public enum NavigateOnAppearsEnum
        {
			None = 0,
			CustomerDetails
		}

		public static NavigateOnAppearsEnum NavigateOnAppearsAction{ get; set;}
		public static string NavigateOnAppearCustNo{ get; set;}
		public static string NavigateOnAppearLocNo{ get; set;}

		public override ICommand OnAppearCommand
		{
			get
			{
                return new MvxCommand(() =>
                {
                    if (ShouldTransition != ScreenTransitionMessage.Screens.None)
                    {
                        Mvx.Resolve<IMvxMessenger>().Publish(new ScreenTransitionMessage(this)
                        {
                            RequestedScreen = ShouldTransition
                        });

                        // Reset after publishing so the transition fires only on the first
                        // appearance that sees it, not on every later one.
                        ShouldTransition = ScreenTransitionMessage.Screens.None;
                    }

					// The customer number and location number read here are the static values,
					// which should be set together with the action before the screen appears.
					if (NavigateOnAppearsAction == NavigateOnAppearsEnum.CustomerDetails) {

						// Prevent Looping
						NavigateOnAppearsAction = NavigateOnAppearsEnum.None;
      
						// Navigate
						NavigateIntoCustomerDetails(NavigateOnAppearCustNo, NavigateOnAppearLocNo);
					}
				});
			}
		}

		#region Search

		private string m_SearchTerm;
		public string SearchTerm
		{
			get { return m_SearchTerm; }
			set
			{
				m_SearchTerm = value;
				RaisePropertyChanged(() => SearchTerm);
			}
		}

		private ObservableCollection<CustomerLocationListModel> m_SearchResults = new ObservableCollection<CustomerLocationListModel>();
		public ObservableCollection<CustomerLocationListModel> SearchResults
		{
			get { return m_SearchResults; }
			set
			{
				m_SearchResults = value;
				RaisePropertyChanged(() => SearchResults);
				RaisePropertyChanged(() => IsResultsListEmpty);
			}
		}

		public bool IsResultsListEmpty
		{
			get
			{
				// A null collection counts as empty, so the empty state still shows if
				// SearchResults was set to null.
				if (m_SearchResults == null || m_SearchResults.Count == 0)
				{
					return true;
				}
				else
				{
					return false;
				}

			}
		}

		public ICommand SearchCommand
		{
			get { return new MvxCommand(DoSearch); }
		}

		bool _isSearchBusy;
		public bool IsSearchBusy
		{
			get { return _isSearchBusy; }
			set { _isSearchBusy = value; RaisePropertyChanged(() => IsSearchBusy); }
		}

		/// <summary>
		/// Runs as async void from the command, so lookup failures are caught and shown through
		/// SetErrorText, and IsSearchBusy is cleared on both paths.
		/// </summary>
		async void DoSearch()
        {
            IsSearchBusy = true;
            SetErrorText("");

            try
            {
                var temp = await CustomerController.List(SearchTerm);
                // A null result keeps the previous results list in place rather than clearing it.
                if (temp != null)
                {
                    SearchResults = new ObservableCollection<CustomerLocationListModel>(temp);
                }
            }
            catch (Exception ex)
            {
                SetErrorText(ex.Message);
            }

            // Raised again here because the setter, which also raises it, is skipped when the
            // lookup throws or returns null.
            RaisePropertyChanged(() => IsResultsListEmpty);
            IsSearchBusy = false;
        }


		#endregion


		#region Selection

		public ICommand CustomerSelectedCommand
		{
			get
			{
				return new MvxCommand<CustomerLocationListModel>(m =>
				{
					ShowCustomerDetails(m);
				});
			}
		}

		/// <summary>
		/// Picks a loading method by server version, then persists and navigates. Any exception,
		/// including one from a null m, goes to DisplayError, and navigation does not happen.
		/// </summary>
		public async void ShowCustomerDetails(CustomerLocationListModel m)
		{

			IsBusy = true;

			try
			{
				const string crOnlyLoadSupport = "14.0.1";
				string connectionServerVersion = RestBaseController.ConnectionServerVersion;

                // CR Only Load Vs Bundle Load
                if (!string.IsNullOrEmpty(connectionServerVersion) && ESCVersionController.compareVersion(connectionServerVersion, crOnlyLoadSupport) < 0)
                {
                    // Taken when a server version is known and compareVersion returns a negative
                    // result against 14.0.1. The bundle is then built locally from the single
                    // customer load and its credit rating object. With no server version, the
                    // bundle load is used instead.
                    var customer = await CustomerController.Load(m.CustNo, m.LocNo);

					var currentCustomer = new CustomerLocationBundleModel
					{
						Customer = customer,
						CreditRating = customer.CreditRatingObject
					};

                    MobileDispatches.CurrentCustomer = currentCustomer;
				}
				// Bundle Load
                else
                {
                    var currentCustomer = await CustomerController.LoadBundle(m.CustNo, m.LocNo);
					MobileDispatches.CurrentCustomer = currentCustomer;
				}

				// Awaited before navigating, so a persistence failure skips navigation through the
				// catch below.
				await PersistMobileDispatches();

				NavigateIntoCustomerDetails(m.CustNo, m.LocNo);

			}
			catch (Exception ex)
			{
				DisplayError(ex.Message);
			}

			IsBusy = false;
		}

		#endregion


		#region Add Customer

		public ICommand AddCustomerCommand
		{
			get
			{
				return new MvxCommand(() =>
				{
					// When AllowAddCustomer is false, a dialog with an empty OK action is shown
					// and no navigation happens.
					if (!MobileSettings.AllowAddCustomer)
					{
                        Mvx.Resolve<IMvxMessenger>().Publish(new DialogMessage(this)
                        {
                            Title = "Security",
                            Message = "You are not permitted to add a new customer. Please contact your RENBEDOR system administrator.",
                            Buttons = DialogMessage.Style.Ok,
                            OkAction = () =>
                            {
                            }

                        });
                    }
					else
					{
						NavigateIntoAddCustomer();
					}
				});
			}
		}

		#endregion

		#region Navigation

		public ICommand DispatchListCommand
		{
			get
			{
				return new MvxCommand(() =>
				{
                    Close(this);
				});
			}
		}

		/// <summary>
		/// Empty here; subclasses override these hooks to perform the actual screen change.
		/// </summary>
		public virtual void NavigateIntoCustomerDetails(string szCustNo, string szLocNo)
		{
		}

		public virtual void NavigateIntoAddCustomer()
		{
		}

		public virtual void NavigateIntoDefaultView()
		{
		}

		#endregion


	}
}
