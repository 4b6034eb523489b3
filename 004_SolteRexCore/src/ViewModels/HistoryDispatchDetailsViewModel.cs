/*
 * Supplies the navigation targets for the dispatch history details screen, passing customer,
 * location, task and invoice identifiers to their view models. It also adds a command that opens
 * the customer's address as a map query through the web browser plugin.
 */
using System;
using System.Windows.Input;
using System.Linq.Expressions;

using MvvmCross.Platform;
using MvvmCross.Core.ViewModels;

using LanvaVex.ViewModels;
using MvvmCross.Plugins.WebBrowser;
using SolveTia.Models;
using LanvaVex.Models;

namespace SolteRex.Core.ViewModels
{
    public class HistoryDispatchDetailsViewModel : HistoryDispatchDetailsViewModelBase
    {
        #region	Base class overrides.
        public override void NavigateIntoCustomerDetailsViewModel(string custNo, string locNo)
        {
            // Customer and location numbers travel as CustNo and LocNo, the names the target
            // receives.
            ShowViewModel<CustomerDetailsViewModel>(new { CustNo = custNo, LocNo = locNo });
        }

        public override void NavigateIntoHistoryDispatchTaskViewModel(string entryID)
        {
            ShowViewModel<HistoryDispatchTaskViewModel>(new { EntryID = entryID });
        }

        public override void NavigateIntoHistoryInvoiceDetailsModel(string invoiceNo)
        {
            ShowViewModel<HistoryInvoiceDetailsViewModel> (new { invoiceNo = invoiceNo });
        }
        #endregion

        #region	iOS only code.
        public ICommand NavigateiOSCommand
        {
            get
            {
                // A new command is built on each read. Errors, including a missing customer or
                // address, are caught and shown instead of thrown.
                return new MvxCommand(() =>
                {  
                    try
                    {
                        // A blank address does nothing.
                        if (!string.IsNullOrWhiteSpace(Model.Customer.Address.FormattedAddress))
                        {
                            // The plugin is loaded before IMvxWebBrowserTask is resolved, so the
                            // resolve can find it.
                            MvvmCross.Plugins.WebBrowser.PluginLoader.Instance.EnsureLoaded();
                            string mapUrl = Model.Customer.Address.FormattedAddress;
                            // Line breaks become commas and the result is percent-encoded, so a
                            // two-line address forms one query value.
                            mapUrl = mapUrl.Replace("\n", ",");
                            mapUrl = Uri.EscapeDataString(mapUrl);
                            string uri = String.Format("http://maps.apple.com/?q={0}",
                                                        mapUrl);
                            Mvx.Resolve<IMvxWebBrowserTask>().ShowWebPage(uri);
                        }

                    }
                    catch (Exception exc)
                    {
                        DisplayError("Can't open directions: " + exc.Message);
                    }
                });
            }
        }
        #endregion
    }
}
