/*
 * Shows one dispatch from the history record held in Globals. Init stores the expected dispatch
 * number, and Start loads the current record and closes the view if it is missing or belongs to
 * another dispatch. The commands load a customer or an invoice into Globals, persist it, and then
 * call virtual navigation hooks, which do nothing here and are overridden per platform. Closing
 * clears the current history record.
 */
using NorlaVo.RestControllers;
using GarviLio.Core;
using LanvaVex.Controllers;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Plugins.WebBrowser;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using SolveTia.Models;
using PritaBex.Models;
using MvvmCross.Plugins.Messenger;

namespace LanvaVex.ViewModels
{
    public class HistoryDispatchDetailsViewModelBase : RenbedorViewModel
    {
        #region ATTRIBUTES

        /// <summary>
        /// Set by Init and compared against the loaded record in Start, so Init must run first.
        /// </summary>
        protected string m_DispatchNo;
        private DispatchModel m_Model;

        #endregion

        #region PROPERTIES

        public DispatchModel Model
        {
            get
            {
                return m_Model;
            }

            private set
            {
                m_Model = value;
                RaisePropertyChanged(() => Model);
                // TitleText is computed from Model, so it is raised with each Model change to keep
                // the title in sync.
                RaisePropertyChanged(() => TitleText);
            }
        }

        public string TitleText
        {
            get
            {
                return "Dispatch " + Model.DispatchNo;
            }
        }

        #endregion

        public void Init(string DispatchNo)
        {
            m_DispatchNo = DispatchNo;
        }


        public override void Start()
        {
            base.Start();

            // Init("123") with a stored record for dispatch "124" closes the view straight away.
            Model = Globals.GetCurrentDispatchHistoryRecord();

            if ((null == Model) || (Model.DispatchNo != m_DispatchNo))
            {
                this.Close(this);
            }

        }

        #region PERMISSIONS

        public ICommand OpenCustomerDetailsCommand
        {
            get
            {
                return new MvxCommand(async () =>
                {
                    if (null == Model)
                    {
                        return;
                    }
                    await ShowCustomerDetails(Model);
                });
            }
        }

        public async Task ShowCustomerDetails(DispatchModel m)
        {
            IsBusy = true;

            try
            {
                var ServerVersion = NorlaVo.RestControllers.RestBaseController.ConnectionServerVersion;
                // When compareVersion returns a negative value (a server older than 14.0.1), the
                // customer is loaded alone and wrapped with its credit rating here. An empty
                // version string or a newer server uses the combined bundle call instead.
                if (!String.IsNullOrEmpty(ServerVersion) && ESCVersionController.compareVersion(ServerVersion, "14.0.1") < 0)
                {
                    var customer = await CustomerController.Load(m.CustNo, m.LocNo);
                    var CustomerLocationBundle = new CustomerLocationBundleModel
                    {
                        Customer = customer,
                        CreditRating = customer.CreditRatingObject,
                    };

                    Globals.MobileDispatches.CurrentCustomer = CustomerLocationBundle;
                }
                else
                {
                    var CustomerLocationBundle = await CustomerController.LoadBundle(Model.CustNo, Model.LocNo);
                    Globals.MobileDispatches.CurrentCustomer = CustomerLocationBundle;
                }
                // The customer is persisted before navigating, so the next view model can read it
                // from Globals.
                await Globals.PersistMobileDispatches();
                this.NavigateIntoCustomerDetailsViewModel(m.CustNo, m.LocNo);
            }
            catch (Exception ex)
            {
                // Any load failure shows the exception message in a dialog. IsBusy is cleared
                // after both the success and the failure path.
                DisplayError(ex.Message);
            }

            IsBusy = false;
        }

        public ICommand OpenInvoiceCommand
        {
            get
            {
                return new MvxCommand(async () =>
               {
                    if (null == Model)
                    {
                        return;
                    }

                    if (String.IsNullOrEmpty(Model.Invoice))
                    {
                        this.DisplayMessage("Invoice", "This dispatch doesn't have an invoice associated with it.", () => { });
                        return;
                    }

                   // Failures here go to the timed ErrorText banner rather than a dialog.
                   try
                   {
                       var invoice = await InvoiceController.Load(Model.Invoice, RestBaseController.Credentials.UserName);
                       Globals.MobileDispatches.CurrentMobileInvoicingBaseObject = invoice;
                       await Globals.PersistMobileDispatches();
                       this.NavigateIntoHistoryInvoiceDetailsModel(Model.Invoice);
                   }
                   catch (Exception ex)
                   {
                       this.SetErrorText(ex.Message);
                   }
               });
            }
        }

        public ICommand NavigateCommand
        {
            get
            {
                return new MvxCommand(() =>
               {
                    MvvmCross.Plugins.WebBrowser.PluginLoader.Instance.EnsureLoaded();
                    // The browser plugin is loaded before its service is resolved, then a map URL
                    // built from the customer's formatted address is opened.
                    Mvx.Resolve<IMvxWebBrowserTask>().ShowWebPage(MapURLController.MapURL(Model.Customer.Address.FormattedAddress));
                });
            }
        }

        public ICommand TaskSelectedCommand
        {
            get
            {
                return new MvxCommand<DispatchTaskModel>((m) =>
                {
                    // Passes the task's EntryID, which HistoryDispatchTaskViewModelBase looks up
                    // in the same history record.
                    NavigateIntoHistoryDispatchTaskViewModel(m.EntryID);
                });
            }
        }

        public ICommand CloseCommand
        {
            get
            {
                return new MvxCommand(async () =>
               {
                   // Clears the current record and persists that before closing, so a later Start
                   // elsewhere finds no stale record.
                   Globals.MobileDispatches.CurrentDispatchHistoryRecord = null;
                   await Globals.PersistMobileDispatches();
                   this.Close(this);
               });

            }
        }

        /// <summary>
        /// This hook and the two below are empty here; platform subclasses override them to perform
        /// the navigation.
        /// </summary>
        public virtual void NavigateIntoHistoryDispatchTaskViewModel(string entryID)
        {
        }

        public virtual void NavigateIntoCustomerDetailsViewModel(string custNo, string locNo)
        {
        }

        public virtual void NavigateIntoHistoryInvoiceDetailsModel(string invoiceNo)
        {
        }
        #endregion

    }
}
