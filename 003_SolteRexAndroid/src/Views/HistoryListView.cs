/*
 * History list screen that only inflates its layout and exposes the view model cast to
 * HistoryListViewModel.
 */
using Android.App;
using Android.OS;
using SolteRex.Core.ViewModels;

namespace SolteRex.Android.Views
{
    [Activity(Label = "History", Theme = "@style/CustomTheme")]
    public class HistoryListView : BaseClasses.RenbedorActivity
    {
        public new HistoryListViewModel ViewModel => base.ViewModel as HistoryListViewModel;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.HistoryListView);
        }
    }
}
