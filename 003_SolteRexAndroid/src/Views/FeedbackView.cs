/*
 * Feedback screen with the custom dialog theme; it only inflates its layout and exposes the view
 * model cast to FeedbackViewModel.
 */
using Android.App;
using Android.OS;
using SolteRex.Core.ViewModels;

namespace SolteRex.Android.Views
{
    [Activity(Label = "Feedback", Theme = "@style/CustomDialogTheme")]
    public class FeedbackView : BaseClasses.RenbedorActivity
    {
        public new FeedbackViewModel ViewModel => base.ViewModel as FeedbackViewModel;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.FeedbackView);
        }
    }
}
