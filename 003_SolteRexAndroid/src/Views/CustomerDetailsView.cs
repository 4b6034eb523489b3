/*
 * Customer details activity: the base creates the view, then the CustomerDetailsView layout is
 * inflated, and ViewModel gives the bound view model as CustomerDetailsViewModel, or null for
 * another type.
 */
using Android.OS;
using Android.App;
using SolteRex.Android.Views.BaseClasses;
using Android.Views;
using Android.Content.PM;
using SolteRex.Core.ViewModels;

namespace SolteRex.Android.Views
{
    [Activity(Label = "Customer Details", Theme = "@style/CustomTheme")]
    public class CustomerDetailsView : RenbedorActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.CustomerDetailsView);
        }

        public new CustomerDetailsViewModel ViewModel
        {
            get { return base.ViewModel as CustomerDetailsViewModel; }
        }
    }
}
