/*
 * Maps each kind of history list selection to its detail screen: dispatches, invoices, items and
 * quotes, each passing its own number as the navigation parameter.
 */
using MvvmCross.Platform;

using LanvaVex.ViewModels;
using MvvmCross.Core.ViewModels;

namespace SolteRex.Core.ViewModels
{
    public class HistoryListViewModel : HistoryListViewModelBase
    {
        #region	Base class overrides
        public override void NavigateIntoDispatchDetailsViewModel(string dispatchNo)
        {
            ShowViewModel<HistoryDispatchDetailsViewModel>(new {dispatchNo = dispatchNo});
        }

        public override void NavigateIntoHistoryInvoiceDetailsViewModel(string invoiceNo)
        {
            ShowViewModel<HistoryInvoiceDetailsViewModel> (new { invoiceNo = invoiceNo});
        }

        public override void NavigateIntoHistoryItemDetailsViewModel(string invoiceNo)
        {
            // Item details are opened by invoice number, not by an item number.
            ShowViewModel<HistoryItemDetailsViewModel>(new { invoiceNo = invoiceNo });
        }

        public override void NavigateIntoHistoryQuoteDetailsViewModel(string quoteNo)
        {
            ShowViewModel<HistoryQuoteDetailsViewModel>(new { quoteNo = quoteNo });
        }
        #endregion
    }
}
