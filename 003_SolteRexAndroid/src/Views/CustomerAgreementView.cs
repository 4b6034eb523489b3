/*
 * Activity titled Customer Agreement that only inflates the CustomerAgreementView layout and adds
 * nothing else to the RenbedorActivity base.
 */
using Android.OS;
using Android.App;
using SolteRex.Android.Views.BaseClasses;
using Android.Content.PM;

namespace SolteRex.Android.Views
{
    [Activity(Label = "Customer Agreement"
        , Theme = "@style/CustomTheme"
    )]
    public class CustomerAgreementView : RenbedorActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.CustomerAgreementView);
        }
    }
}
