/*
 * Activity titled Customer Documents that only inflates the CustomerDocumentListView layout on top
 * of the RenbedorActivity base.
 */
using Android.OS;
using Android.App;
using SolteRex.Android.Views.BaseClasses;
using Android.Content.PM;

namespace SolteRex.Android.Views
{
    [Activity(Label = "Customer Documents"
        , Theme = "@style/CustomTheme"
    )]
    public class CustomerDocumentListView : RenbedorActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.CustomerDocumentListView);
        }
    }
}
