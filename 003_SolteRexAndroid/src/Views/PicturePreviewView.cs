/*
 * Android activity for the picture preview screen: after base OnCreate it inflates the
 * PicturePreviewView layout, and ViewModel casts the base view model with as, which gives null for
 * any other type.
 */
using Android.App;
using Android.OS;
using SolteRex.Core.ViewModels;

namespace SolteRex.Android.Views
{
    [Activity(Label = "Picture", Theme = "@style/CustomTheme")]
    public class PicturePreviewView : BaseClasses.RenbedorActivity
    {
        public new PicturePreviewViewModel ViewModel => base.ViewModel as PicturePreviewViewModel;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.PicturePreviewView);
        }
    }
}
