/*
 * Invoice history screen that picks one of two layouts. The hide-cost layout is used when the view
 * model turns prices off. Otherwise, including when the view model is null, the full layout is
 * used.
 */
using Android.App;
using Android.OS;
using SolteRex.Core.ViewModels;

namespace SolteRex.Android.Views
{
    [Activity(Label = "Invoice", Theme = "@style/CustomTheme")]
    public class HistoryInvoiceDetailsView : BaseClasses.RenbedorActivity
    {
        public new HistoryInvoiceDetailsViewModel ViewModel => base.ViewModel as HistoryInvoiceDetailsViewModel;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            if (ViewModel != null && !ViewModel.ShowPrices)
                SetContentView(Resource.Layout.HistoryInvoiceDetailsViewHideCost);
            else
                SetContentView(Resource.Layout.HistoryInvoiceDetailsView);
        }
    }
}
