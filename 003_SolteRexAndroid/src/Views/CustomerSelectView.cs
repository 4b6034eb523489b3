/*
 * Customer search screen with a search box, a result list and, unless it is opened while creating
 * a dispatch, an action bar drop-down for moving to dispatches. Pressing the keyboard's search key
 * runs the view model's SearchCommand. The soft keyboard is hidden when the result list is
 * touch-scrolled or when IsSearchBusy turns true. Back either returns from a customer detail to
 * the list or asks the view model for its default view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

using SolteRex.Android.Views.BaseClasses;
using SolteRex.Core.ViewModels;
using MvvmCross.Binding.Droid.Views;
using MvvmCross.Platform;    
using MiriZa.Android.Code;
using MvvmCross.Core.ViewModels;
using Android.App.Admin;
using Microsoft.AppCenter.Crashes;
using static Android.Widget.AdapterView;
using LanvaVex.ViewModels;

namespace SolteRex.Android.Views
{
    [Activity(Label = "Customer Search"
        , Theme = "@style/CustomTheme"
        , WindowSoftInputMode = SoftInput.StateAlwaysVisible
    )]
    public class CustomerSelectView : RenbedorActivity, ActionBar.IOnNavigationListener
    {
        /// <summary>
        /// Drop-down item ids equal their positions, so id 0 is the Dispatches entry, which is
        /// added first below.
        /// </summary>
        private const int DISPATCH_BOARD_ID = 0;

        EditText m_etSearchTerm;

        protected override void OnCreate(Bundle bundle)
        {
            // An exception from base creation is reported through Crashes.TrackError, and layout
            // setup still goes on.
            try
            {
                base.OnCreate(bundle);
            }
            catch (Exception x)
            { Crashes.TrackError(x); }

            SetContentView(Resource.Layout.CustomerSelectView);

            //If called by CreateDispatch then don't show the action bar buttons
            if (!ViewModel.FromCreateDispatch)
            {
                ActionBar.NavigationMode = ActionBarNavigationMode.List;
                ActionBar.SetDisplayShowTitleEnabled(false);
                ActionBar.SetDisplayHomeAsUpEnabled(false);
                ActionBar.SetDisplayShowHomeEnabled(true);
								ActionBar.SetHomeButtonEnabled(false);
                ActionBar.SetDisplayUseLogoEnabled(false);

                List<string> navItems = new List<string>();
                navItems.Add("Dispatches");
                navItems.Add("Customers");

                // Each entry is drawn with the ActionBar_SpinnerList layout, and its text goes
                // into ActionBarSpinnerText.
                ArrayAdapter<string> navAdapter = new ArrayAdapter<string>(ActionBar.ThemedContext, Resource.Layout.ActionBar_SpinnerList, Resource.Id.ActionBarSpinnerText, navItems);
                
                ActionBar.SetListNavigationCallbacks(navAdapter, this);

                //Set Customers as selected item for this view
                ActionBar.SetSelectedNavigationItem(1);
            }

            m_etSearchTerm = FindViewById<EditText>(Resource.Id.etSearchTerm);
            // Makes the keyboard show a search action; the handler below runs SearchCommand, with
            // no parameter, only for that action.
            m_etSearchTerm.ImeOptions = ImeAction.Search;
            m_etSearchTerm.EditorAction += (editorSender, editorActionEventArgs) =>
            {
                if (editorActionEventArgs.ActionId == ImeAction.Search)
                {
                    ViewModel.SearchCommand.Execute(null);
                }
            };

            var lvSearchResults = FindViewById<MvxListView>(Resource.Id.lvSearchResults);
            lvSearchResults.ScrollStateChanged += lvSearchResults_ScrollStateChanged;

            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        private void lvSearchResults_ScrollStateChanged(object sender, AbsListView.ScrollStateChangedEventArgs e)
        {
            // Only the touch-scroll state hides the keyboard; fling and idle states leave it
            // alone.
            if (e.ScrollState == ScrollState.TouchScroll)
            {
                HideKeyboard();

            }
        }

        /// <summary>
        /// The base handler is not called, so Back never closes this activity directly: with a
        /// detail shown it runs GoBackToList, otherwise NavigateIntoDefaultView.
        /// </summary>
        public override void OnBackPressed()
        {
            if (ViewModel.ShowDetail)
            {
                ViewModel.GoBackToList.Execute(null);
            }
            else
            {
                ViewModel.NavigateIntoDefaultView();
            }
        }

        public new CustomerSelectViewModel ViewModel
        {
            get { return base.ViewModel as CustomerSelectViewModel; }
        }

        public bool OnNavigationItemSelected(int itemPosition, long itemId)
        {
            // Only the Dispatches entry (id 0) navigates and reports the selection as handled;
            // Customers (id 1) returns false and the screen stays.
            if (itemId == DISPATCH_BOARD_ID)
            {
							ViewModel.GoBackToDispatchesCommand.Execute(null);

                return true;
            }

            return false;
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Reacts only when IsSearchBusy becomes true, so the keyboard closes while a search
            // runs.
            if (e.PropertyName == "IsSearchBusy")
            {
                if (ViewModel.IsSearchBusy)
                {
                    HideKeyboard();
                }
            }
        }

        private void HideKeyboard()
        {
            InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService);

            // Hiding needs the focused view's window token, so nothing happens when no view has
            // focus or no input method is accepting text.
            if (imm.IsAcceptingText && this.CurrentFocus != null) { imm.HideSoftInputFromWindow(this.CurrentFocus.WindowToken, 0); }
        }
    }
}
