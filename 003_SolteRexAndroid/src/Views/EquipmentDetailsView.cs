/*
 * Equipment details screen: inflates its layout after base setup and exposes the view model cast
 * to EquipmentDetailsViewModel, or null.
 */
using Android.App;
using Android.OS;
using SolteRex.Core.ViewModels;
using SolteRex.Android.Views.BaseClasses;

namespace SolteRex.Android.Views
{
    [Activity(Label = "Equipment Details", Theme = "@style/CustomTheme")]
    public class EquipmentDetailsView : RenbedorActivity
    {
        public new EquipmentDetailsViewModel ViewModel => base.ViewModel as EquipmentDetailsViewModel;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.EquipmentDetailsView);
        }
    }
}
