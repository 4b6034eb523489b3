/*
 * Android activity for the generic picker screen: OnCreate lets the base activity set itself up
 * first, then inflates the GenericPickerView layout, and ViewModel narrows the base view model to
 * GenericPickerViewModel.
 */
using Android.App;
using Android.OS;
using SolteRex.Core.ViewModels;

namespace SolteRex.Android.Views
{
    [Activity(Label = "Select", Theme = "@style/CustomTheme")]
    public class GenericPickerView : BaseClasses.RenbedorActivity
    {
        public new GenericPickerViewModel ViewModel => base.ViewModel as GenericPickerViewModel;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.GenericPickerView);
        }
    }
}
