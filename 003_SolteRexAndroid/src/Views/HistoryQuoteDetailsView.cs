/*
 * Quote history screen that picks one of two layouts. The hide-cost layout is used when the view
 * model turns prices off. Otherwise, including when the view model is null, the full layout is
 * used.
 */
using Android.App;
using Android.OS;
using SolteRex.Core.ViewModels;

namespace SolteRex.Android.Views
{
    [Activity(Label = "Quote", Theme = "@style/CustomTheme")]
    public class HistoryQuoteDetailsView : BaseClasses.RenbedorActivity
    {
        public new HistoryQuoteDetailsViewModel ViewModel => base.ViewModel as HistoryQuoteDetailsViewModel;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            if (ViewModel != null && !ViewModel.ShowPrices)
                SetContentView(Resource.Layout.HistoryQuoteDetailsViewHideCost);
            else
                SetContentView(Resource.Layout.HistoryQuoteDetailsView);
        }
    }
}
