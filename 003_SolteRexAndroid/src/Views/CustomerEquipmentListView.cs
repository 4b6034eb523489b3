/*
 * Equipment list activity: after base creation it inflates the CustomerEquipmentListView layout,
 * and ViewModel gives the bound view model as CustomerEquipmentListViewModel, or null for another
 * type.
 */
using Android.Content.PM;
using Android.OS;
using Android.App;
using SolteRex.Android.Views.BaseClasses;
using SolteRex.Core.ViewModels;

namespace SolteRex.Android.Views
{
    [Activity(Label = "Equipment", Theme = "@style/CustomTheme")]
    public class CustomerEquipmentListView : RenbedorActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.CustomerEquipmentListView);
        }

        public new CustomerEquipmentListViewModel ViewModel
        {
            get { return base.ViewModel as CustomerEquipmentListViewModel; }
        }
    }
}
