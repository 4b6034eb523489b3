/*
 * Activity for creating a customer: after base creation it inflates the AddCustomerView layout,
 * and ViewModel gives the bound view model as AddCustomerViewModel, or null if another type is
 * bound.
 */
using Android.OS;
using Android.App;
using SolteRex.Android.Views.BaseClasses;
using SolteRex.Core.ViewModels;
using Android.Content.PM;
using MvvmCross.Platform;
using MvvmCross.Core.ViewModels;

namespace SolteRex.Android.Views
{
    [Activity(Label = "Create Customer"
        , Theme = "@style/CustomTheme"
    )]
    public class AddCustomerView : RenbedorActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.AddCustomerView);
        }

        public new AddCustomerViewModel ViewModel
        {
            get { return base.ViewModel as AddCustomerViewModel; }
        }
    }
}
