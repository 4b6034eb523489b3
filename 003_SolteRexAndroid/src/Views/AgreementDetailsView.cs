/*
 * Activity titled Agreement that inflates the AgreementDetailsView layout; ViewModel casts the
 * bound view model to AgreementDetailsViewModel, giving null if another type is bound.
 */
using Android.OS;
using Android.App;
using SolteRex.Android.Views.BaseClasses;
using SolteRex.Core.ViewModels;
using Android.Content.PM;

namespace SolteRex.Android.Views
{
    [Activity(Label = "Agreement"
        , Theme = "@style/CustomTheme"
    )]
    public class AgreementDetailsView : RenbedorActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.AgreementDetailsView);
        }

        public new AgreementDetailsViewModel ViewModel
        {
            get { return base.ViewModel as AgreementDetailsViewModel; }
        }
    }
}
