/*
 * History dispatch task screen that only inflates its layout and exposes the view model cast to
 * HistoryDispatchTaskViewModel, or null.
 */
using Android.App;
using Android.OS;
using SolteRex.Core.ViewModels;

namespace SolteRex.Android.Views
{
    [Activity(Label = "Technician", Theme = "@style/CustomTheme")]
    public class HistoryDispatchTaskView : BaseClasses.RenbedorActivity
    {
        public new HistoryDispatchTaskViewModel ViewModel => base.ViewModel as HistoryDispatchTaskViewModel;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.HistoryDispatchTaskView);
        }
    }
}
