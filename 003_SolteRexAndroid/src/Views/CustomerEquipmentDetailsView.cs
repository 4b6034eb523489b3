/*
 * Equipment details activity: after base creation it inflates the CustomerEquipmentDetailsView
 * layout, and ViewModel gives the bound view model as CustomerEquipmentDetailsViewModel, or null
 * for another type.
 */
using Android.OS;
using Android.App;
using SolteRex.Android.Views.BaseClasses;
using SolteRex.Core.ViewModels;
using Android.Content.PM;

namespace SolteRex.Android.Views
{
    [Activity(Label = "Equipment Details", Theme = "@style/CustomTheme")]
    public class CustomerEquipmentDetailsView : RenbedorActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.CustomerEquipmentDetailsView);
        }

        public new CustomerEquipmentDetailsViewModel ViewModel
        {
            get { return base.ViewModel as CustomerEquipmentDetailsViewModel; }
        }
    }
}
