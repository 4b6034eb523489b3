/*
 * Dispatch history details screen that inflates its layout. The back key executes the view model's
 * CloseCommand in place of the default back handling, since the base method is not called.
 */
using Android.App;
using Android.OS;
using SolteRex.Core.ViewModels;

namespace SolteRex.Android.Views
{
    [Activity(Label = "Dispatch", Theme = "@style/CustomTheme")]
    public class HistoryDispatchDetailsView : BaseClasses.RenbedorActivity
    {
        public new HistoryDispatchDetailsViewModel ViewModel => base.ViewModel as HistoryDispatchDetailsViewModel;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.HistoryDispatchDetailsView);
        }

        public override void OnBackPressed()
        {
            ViewModel.CloseCommand.Execute();
        }
    }
}
