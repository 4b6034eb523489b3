/*
 * Customer search screen that hosts a CustomerSearchFragment sharing this activity's view model.
 * Its action bar drop-down has a Dispatches entry that runs the view model's DispatchListCommand.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using SolteRex.Android.Views.BaseClasses;
using SolteRex.Android.Views.Fragments;
using SolteRex.Core.ViewModels;
using LanvaVex.ViewModels;
using System.Collections.Generic;

namespace SolteRex.Android.Views
{
    [Activity(Label = "Customer Search", Theme = "@style/CustomTheme"
        , WindowSoftInputMode = global::Android.Views.SoftInput.StateAlwaysVisible
    )]
    public class CustomersView : RenbedorActivity, ActionBar.IOnNavigationListener
    {
        /// <summary>
        /// Drop-down item ids equal their positions, and Dispatches is added second, so its id is
        /// 1.
        /// </summary>
        private const int DISPATCH_BOARD_ID = 1;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.CustomersView);

            var customerSearchFragment = new CustomerSearchFragment();
            // The fragment gets this activity's view model directly, so both work on the same
            // search state.
            customerSearchFragment.ViewModel = ViewModel;

            // Replace puts the fragment into SearchContainer and drops any fragment already there.
            FragmentManager.BeginTransaction().Replace(Resource.Id.SearchContainer, customerSearchFragment).Commit();

            ActionBar.NavigationMode = ActionBarNavigationMode.List;
            ActionBar.SetDisplayShowTitleEnabled(false);
            ActionBar.SetDisplayHomeAsUpEnabled(false);
            ActionBar.SetDisplayShowHomeEnabled(false);
            ActionBar.SetDisplayUseLogoEnabled(false);

            //From what I can gather, this is how to use the navigation dropbox
            //Steps:
            //Define string array
            //Create Array Adapter, using custom layouts
            //Create ActionBar, using OnNavigationListener
            //Implement OnNavigationItemSelected
            List<string> navItems = new List<string>();
            navItems.Add("Customer Search");
            navItems.Add("Dispatches");

            ArrayAdapter<string> navAdapter = new ArrayAdapter<string>(ActionBar.ThemedContext, Resource.Layout.ActionBar_SpinnerList, Resource.Id.ActionBarSpinnerText, navItems);

            // Registers this activity as the listener, so selections arrive at
            // OnNavigationItemSelected.
            ActionBar.SetListNavigationCallbacks(navAdapter, this);
        }

        public new CustomersViewModel ViewModel
        {
            get { return base.ViewModel as CustomersViewModel; }
        }

        /// <summary>
        /// Id 1 (Dispatches) runs DispatchListCommand and returns true; id 0 (Customer Search)
        /// returns false and leaves this screen in place.
        /// </summary>
        public bool OnNavigationItemSelected(int itemPosition, long itemId)
        {
            if (itemId == DISPATCH_BOARD_ID)
            {
                ViewModel.DispatchListCommand.Execute(null);

                return true;
            }

            return false;
        }
    }
}
