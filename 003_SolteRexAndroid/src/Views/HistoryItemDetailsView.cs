/*
 * History item details screen that only inflates its layout and exposes the view model cast to
 * HistoryItemDetailsViewModel, or null.
 */
using Android.App;
using Android.OS;
using SolteRex.Core.ViewModels;

namespace SolteRex.Android.Views
{
    [Activity(Label = "History Details", Theme = "@style/CustomTheme")]
    public class HistoryItemDetailsView : BaseClasses.RenbedorActivity
    {
        public new HistoryItemDetailsViewModel ViewModel => base.ViewModel as HistoryItemDetailsViewModel;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.HistoryItemDetailsView);
        }
    }
}
