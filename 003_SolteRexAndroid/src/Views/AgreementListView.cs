/*
 * Activity that shows the AgreementListView layout and exposes the bound view model typed as
 * AgreementListViewModel.
 */
using Android.App;
using SolteRex.Android.Views.BaseClasses;
using SolteRex.Core.ViewModels;
using Android.Content.PM;
using Android.OS;

namespace SolteRex.Android.Views
{
    /// <summary>
    /// Screen size and orientation changes are handled without recreating the activity, so rotating
    /// keeps this instance and its view model.
    /// </summary>
    [Activity(Label = "Agreements", 
		ConfigurationChanges=(ConfigChanges.ScreenSize | ConfigChanges.Orientation)
        , Theme = "@style/CustomTheme"
    )]
    public class AgreementListView : RenbedorActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.AgreementListView);
        }

        public new AgreementListViewModel ViewModel
        {
            get { return base.ViewModel as AgreementListViewModel; }
        }
    }
}
