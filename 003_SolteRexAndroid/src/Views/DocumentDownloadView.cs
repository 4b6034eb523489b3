/*
 * Download screen with the custom dialog theme; it only inflates its layout and exposes the view
 * model cast to DocumentDownloadViewModel.
 */
using Android.App;
using Android.OS;
using SolteRex.Core.ViewModels;

namespace SolteRex.Android.Views
{
    [Activity(Label = "Downloading Document", Theme = "@style/CustomDialogTheme")]
    public class DocumentDownloadView : BaseClasses.RenbedorActivity
    {
        public new DocumentDownloadViewModel ViewModel => base.ViewModel as DocumentDownloadViewModel;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.DocumentDownloadView);
        }
    }
}
