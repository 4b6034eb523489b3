/*
 * Equipment list screen: inflates its layout after base setup and exposes the view model cast to
 * EquipmentListViewModel, or null.
 */
using Android.App;
using Android.OS;
using SolteRex.Core.ViewModels;
using SolteRex.Android.Views.BaseClasses;

namespace SolteRex.Android.Views
{
    [Activity(Label = "Equipment", Theme = "@style/CustomTheme")]
    public class EquipmentListView : RenbedorActivity
    {
        public new EquipmentListViewModel ViewModel => base.ViewModel as EquipmentListViewModel;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.EquipmentListView);
        }
    }
}
