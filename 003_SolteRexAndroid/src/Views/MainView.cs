/*
 * Runs the dispatch board screen: it inflates the layout, binds it to a MainViewModel through an
 * MvvmCross binding set, and routes the action bar, the menus, the date button and the paging
 * buttons to view-model commands. On tablets with the map feature on, it hosts a retained map
 * fragment when Google Play Services is available, and otherwise shows a text message in the map
 * area. One unassigned list and two schedule views report taps back to this activity, which keeps
 * their highlighted rectangles in step. Scroll position, those selections and view-model settings
 * are written out on save and read back on restore. OnCreate must run first, because it assigns
 * the views, the animation controller and the date button that the other handlers use.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

using SolteRex.Core.ViewModels;

using MvvmCross.Droid.Views;
using MvvmCross.Binding.BindingContext;
using SolteRex.Android.Styles;
using Android.Graphics;
using Android.Content;
using SolteRex.Android.Models;
using System.Threading.Tasks;
using Java.Lang;
using MvvmCross.Platform;
using dESCO.MvvmCross.Permissions.Core;
using Android.Gms.Common;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using MvvmCross.Binding.Droid.Views;
using SolteRex.Android.Controls;
using Fragment = Android.App.Fragment;
using Android.Util;
using SolteRex.Android.Code;
using Android.Text.Format;
using Android.Views.Animations;

namespace SolteRex.Android.Views
{
    /// <summary>
    /// Activity for the board, which also serves as its own action-bar list listener, popup-menu
    /// listener and dispatch-selection listener.
    /// </summary>
    [Activity(Label = "Dispatch Board", Theme = "@style/CustomTheme")]
    public class MainView: BaseClasses.RenbedorActivity, ActionBar.IOnNavigationListener, PopupMenu.IOnMenuItemClickListener, OnDispatchSelectedListener
    {
        /// <summary>
        /// Dialog id passed to ShowDialog by the date button, and matched again in OnCreateDialog
        /// and OnPrepareDialog.
        /// </summary>
        const int DATE_DIALOG_ID = 0;
        const int CUSTOMER_LIST_ID = 1;

        /// <summary>
        /// Map fragment, set only on tablets with the map feature on and Play Services available;
        /// it is either created fresh or found again by its tag.
        /// </summary>
        MapControl MapFrag;
        /// <summary>
        /// The three views whose ClickedRectangle selections OnDispatchSelected and the save and
        /// restore methods keep consistent.
        /// </summary>
        UnassignedDispatchListView UnassignedView;
        DispatchScheduleItemsView AssignedView1;
        DispatchScheduleItemsView AssignedView2;

        bool _mapFeature = false;
        AnimationController _animController;
        /// <summary>
        /// View1 and View2 are looked up from the same ids as AssignedView1 and AssignedView2, so
        /// each pair holds the same view objects.
        /// </summary>
        DispatchScheduleItemsView _view1;
        DispatchScheduleItemsView _view2;
        DispatchScheduleTechListView _techNameView;
        /// <summary>
        /// Width in pixels at creation time; it is saved so that a restore can tell whether the
        /// screen width has changed.
        /// </summary>
        int _screenWidth;

        /// <summary>
        /// The date button, whose text is bound to the view model's selected date and is also set
        /// directly by UpdateDisplay.
        /// </summary>
        TextView dateDisplay;
        /// <summary>
        /// Date backing the picker dialog; it is parsed from the view model in OnCreate and
        /// replaced when the user picks a new date.
        /// </summary>
        DateTime date;
        /// <summary>
        /// Kept so that OnDestroy can detach the same delegate; otherwise the view model would keep
        /// a reference to this activity after it is destroyed.
        /// </summary>
        System.ComponentModel.PropertyChangedEventHandler _modelChangedHandler;

        public bool MapFeature
        {
            get { return _mapFeature; }
            set { _mapFeature = value; }
        }

        /// <summary>
        /// IsTablet on this sheet decides whether the map logic in OnCreate and the width check on
        /// restore run.
        /// </summary>
        private StylesSheet styleSheet = new StylesSheet();
        public StylesSheet StyleSheet
        {
            get { return styleSheet; }
            set { styleSheet = value; }
        }

        public AnimationController AnimController
        {
            get { return _animController; }
            set { _animController = value; }
        }

        public DispatchScheduleItemsView View1
        {
            get { return _view1; }
            set { _view1 = value; }
        }

        public DispatchScheduleItemsView View2
        {
            get { return _view2; }
            set { _view2 = value; }
        }

        public DispatchScheduleTechListView TechNameView
        {
            get { return _techNameView; }
            set { _techNameView = value; }
        }

        public int ScreenWidth
        {
            get { return _screenWidth; }
            set { _screenWidth = value; }
        }

        /// <summary>
        /// Hides the base ViewModel with a typed view; the cast yields null when the bound view
        /// model is not a MainViewModel, which is why OnCreate checks for null.
        /// </summary>
        public new MainViewModel ViewModel
        {
            get { return base.ViewModel as MainViewModel; }
        }

        protected override void OnCreate(Bundle bundle)
        {
            // A failure in base creation is reported to App Center crash tracking and swallowed,
            // so the layout is still set up afterwards.
            try
            {
                base.OnCreate(bundle);
            }
            catch (System.Exception e)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(e);
            }

            SetContentView(Resource.Layout.MainView);

            // One binding set collects the map bindings and the date-button binding, and set.Apply
            // near the end of OnCreate activates all of them at once.
            var set = this.CreateBindingSet<MainView, MainViewModel>();

            // When no view model is present, only the action bar and the date button are set up;
            // AnimController and the dispatch views stay null and date keeps its default value.
            if (ViewModel != null)
            {
                ViewModel.RecalculateCommand.Execute();
                View1 = FindViewById<DispatchScheduleItemsView>(Resource.Id.view1);
                View2 = FindViewById<DispatchScheduleItemsView>(Resource.Id.view2);
                TechNameView = FindViewById<DispatchScheduleTechListView>(Resource.Id.techGroupLayout);
                // The controller is given the view model and both schedule views plus the
                // tech-name column, so the previous and next buttons can slide them together.
                AnimController = new AnimationController(ViewModel, View1, View2, TechNameView);
                FindViewById<Button>(Resource.Id.previousButton).Click += prevButton_Click;
                FindViewById<Button>(Resource.Id.nextButton).Click += nextButton_Click;

                if (StyleSheet.IsTablet)
                {
                    // When the view model raises a change for "Model", the map area fades in from
                    // fully transparent to opaque over 550 ms, but only if it is currently
                    // visible.
                    _modelChangedHandler = (ser, er) =>
                    {
                        if (er.PropertyName.Equals("Model"))
                        {
                            var lay = FindViewById<View>(Resource.Id.tabletMapLayout);
                            if (lay.Visibility == ViewStates.Visible)
                            {
                                var finalAnimation = new AlphaAnimation(0, 1);
                                finalAnimation.Duration = 550;
                                lay.StartAnimation(finalAnimation);
                            }
                        }
                    };
                    ViewModel.PropertyChanged += _modelChangedHandler;

                    if (ViewModel.MapFeature)
                    {
                        int status = GooglePlayServicesUtil.IsGooglePlayServicesAvailable(this);

                        if (status == ConnectionResult.Success)
                        {
                            // On a fresh start a new retained fragment is added under the tag
                            // "MAP_FRAG"; on recreation the bundle is non-null, and the retained
                            // instance is found again by that tag below.
                            if (bundle == null)
                            {
                                MapFrag = MapControl.NewInstance();
                                MapFrag.RetainInstance = true;
                                var fragmentTrans = FragmentManager.BeginTransaction();
                                fragmentTrans.Add(Resource.Id.tabletMapLayout, MapFrag, "MAP_FRAG");
                                fragmentTrans.SetTransition(FragmentTransit.FragmentFade);
                                fragmentTrans.Commit();
                            }

                            if (MapFrag == null)
                            {
                                MapFrag = FragmentManager.FindFragmentByTag<MapControl>("MAP_FRAG");
                            }

                            // Markers and clusters are bound both ways so the fragment and the
                            // view model share the same lists; tapping into a technician's map
                            // only flows from the view model to the fragment.
                            set.Bind(MapFrag).For(v => v.MarkersDetailsList).To(vm => vm.MapLocations).Mode(MvvmCross.Binding.MvxBindingMode.TwoWay);
                            set.Bind(MapFrag).For(v => v.Clusters).To(vm => vm.Clusters).Mode(MvvmCross.Binding.MvxBindingMode.TwoWay);
                            set.Bind(MapFrag).For(v => v.GoToTechMapCommand).To(vm => vm.GetTechMapDataCommand).Mode(MvvmCross.Binding.MvxBindingMode.OneWay);

                            var currentToggle = FindViewById<ToggleButton>(Resource.Id.currentSpot);
                            var availabilityToggle = FindViewById<ToggleButton>(Resource.Id.availabilitySpot);

                            // The two toggles behave as a radio pair: either click runs the same
                            // toggle command, checks the clicked button and makes it unclickable
                            // so it cannot be turned off, and re-enables the other one.
                            currentToggle.Click += (sender, args) =>
                            {
                                this.ViewModel.ToggleMapTypeCommand.Execute();
                                currentToggle.Checked = true;
                                currentToggle.Clickable = false;
                                availabilityToggle.Checked = false;
                                availabilityToggle.Clickable = true;
                            };

                            availabilityToggle.Click += (sender, args) =>
                            {
                                this.ViewModel.ToggleMapTypeCommand.Execute();
                                currentToggle.Checked = false;
                                currentToggle.Clickable = true;
                                availabilityToggle.Checked = true;
                                availabilityToggle.Clickable = false;
                            };

                            // The initial check state comes from the view model's current map
                            // type; the checked button is made unclickable here as well.
                            switch (ViewModel.MapDisplayType)
                            {
                                case MapType.Current_Location:
                                    currentToggle.Checked = true;
                                    currentToggle.Clickable = false;
                                    availabilityToggle.Checked = false;
                                    break;
                                case MapType.First_Availability:
                                    currentToggle.Checked = false;
                                    availabilityToggle.Checked = true;
                                    availabilityToggle.Clickable = false;
                                    break;
                            }
                        }
                        else
                        {
                            // Without usable Play Services the map container is emptied and
                            // replaced by a text explaining the reason; a status code not listed
                            // below leaves the message empty.
                            var frag2 = FindViewById<FrameLayout>(Resource.Id.tabletMapLayout);
                            frag2.RemoveAllViews();
                            string message = "";
                            switch (status)
                            {
                                case ConnectionResult.ServiceMissing:
                                    message += "You must have Google Play Services installed on this device to use the map features.";
                                    break;
                                case ConnectionResult.ServiceInvalid:
                                    message += "You must have an updated Google Play Services installed this device to use the map features.";
                                    break;
                                case ConnectionResult.ServiceVersionUpdateRequired:
                                    message += "You must update the Google Play Services installed on this device to use the map features.";
                                    break;
                                case ConnectionResult.SignInRequired:
                                    message += "You must be logged in to your Google Account on this device to use the map features.";
                                    break;
                                case ConnectionResult.ServiceDisabled:
                                    message += "You must have Google Play Services turned on to use the map features.";
                                    break;
                            }

                            TextView t = new TextView(this);
                            t.Text = message;
                            t.LayoutParameters = new ViewGroup.LayoutParams(
                                ViewGroup.LayoutParams.WrapContent,
                                ViewGroup.LayoutParams.WrapContent);
                            frag2.AddView(t);
                        }
                    }
                    else
                    {
                        // With the map feature off, the map area is simply left empty.
                        var frag2 = FindViewById<FrameLayout>(Resource.Id.tabletMapLayout);
                        frag2.RemoveAllViews();
                    }
                }

                // Each view reports taps back to OnDispatchSelected through this activity as the
                // listener.
                UnassignedView = FindViewById<UnassignedDispatchListView>(Resource.Id.unAssignedView);
                UnassignedView.SetOnDispatchSelectedListener(this);
                AssignedView1 = FindViewById<DispatchScheduleItemsView>(Resource.Id.view1);
                AssignedView1.SetOnDispatchSelectedListener(this);
                AssignedView2 = FindViewById<DispatchScheduleItemsView>(Resource.Id.view2);
                AssignedView2.SetOnDispatchSelectedListener(this);
                ScreenWidth = Resources.DisplayMetrics.WidthPixels;
            }

            // List navigation mode replaces the title with a spinner; its items are handled by
            // OnNavigationItemSelected.
            ActionBar.NavigationMode = ActionBarNavigationMode.List;
            ActionBar.SetDisplayShowTitleEnabled(false);
            ActionBar.SetDisplayHomeAsUpEnabled(false);
            ActionBar.SetDisplayShowHomeEnabled(true);
            ActionBar.SetHomeButtonEnabled(false);
            ActionBar.SetDisplayUseLogoEnabled(false);

            var list = new List<string>();
            list.Add("Dispatches");
            list.Add("Customers");
            // The adapter's item id for each entry is its position, so "Dispatches" has id 0 and
            // "Customers" has id 1.
            var adapter = new ArrayAdapter<string>(ActionBar.ThemedContext, Resource.Layout.ActionBarSpinnerItem, Resource.Id.textViewId, list);
            ActionBar.SetListNavigationCallbacks(adapter, this);

            dateDisplay = FindViewById<Button>(Resource.Id.main_previous_button);

            // add a click event handler to the button
            dateDisplay.Click += (e, h) =>
            {
                ShowDialog(DATE_DIALOG_ID);
            };

            // The date button's text follows SelectedDispatchSheduleDate one way, so a change in
            // the view model relabels the button.
            set.Bind(dateDisplay).For(v => v.Text).To(vm => vm.SelectedDispatchSheduleDate).Mode(MvvmCross.Binding.MvxBindingMode.OneWay);
            set.Apply();


            if (ViewModel != null)
            {
                // The picker's starting date is parsed from the view model's date string.
                date = Convert.ToDateTime(ViewModel.SelectedDispatchSheduleDate);
            }

            // display the current date (this method is below)
            UpdateDisplay();
        }

        /// <summary>
        /// Checks external-storage write permission and asks for it when required, first showing a
        /// toast when the platform says a rationale should be given.
        /// </summary>
        private static async Task CheckPermissions()
        {
            IMvxPermissions _permissions = Mvx.Resolve<IMvxPermissions>();

            var permissionStatus = await _permissions.CheckPermissionStatusAsync(MvxPermission.WriteExternalStorage);

            if (_permissions.ShouldRequestPermissions(permissionStatus))
            {
                if (await _permissions.ShouldShowRequestPermissionRationaleAsync(MvxPermission.WriteExternalStorage))
                {
                    Toast.MakeText(Application.Context, "Esc Manager is going to need Storage permissins to continue", ToastLength.Long).Show();

                }
                permissionStatus = await _permissions.RequestPermissionsAsync(permissionStatus);
            }
        }

        protected override void OnDestroy()
        {
            // Unsubscribes the tablet fade handler that OnCreate attached, and clears the field so
            // it cannot be removed twice.
            if (ViewModel != null && _modelChangedHandler != null)
            {
                ViewModel.PropertyChanged -= _modelChangedHandler;
                _modelChangedHandler = null;
            }
            base.OnDestroy();
        }

        protected override void OnRestart()
        {
            base.OnRestart();

            // Resets the spinner to "Dispatches" when the user comes back; item 0 makes
            // OnNavigationItemSelected return false, so no navigation happens.
            ActionBar.SetSelectedNavigationItem(0);
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            // The scroll offset and the screen width are stored first; OnRestoreInstanceState
            // reads both back.
            ScrollView sv = FindViewById<ScrollView>(Resource.Id.scrollView);
            int posY = sv.ScrollY;
            outState.PutInt("scrollY", posY);
            outState.PutInt("ScreenWidth", ScreenWidth);
            // For each view, a boolean key records whether a full selection (non-null rectangle,
            // EntryID and ItemID) exists, so a restore can tell "no selection" from a saved one;
            // only the two schedule views also store a column index.
            if (UnassignedView != null && AssignedView1 != null && AssignedView2 != null)
            {

                if (UnassignedView.ClickedRectangle != null && UnassignedView.ClickedRectangle.EntryID != null && UnassignedView.ClickedRectangle.ItemID != null)
                {
                    outState.PutBoolean("UnassignedView ClickedRect", true);
                    outState.PutString("UnassignedView EntryId", UnassignedView.ClickedRectangle.EntryID);
                    outState.PutString("UnassignedView ItemId", UnassignedView.ClickedRectangle.ItemID);
                    outState.PutParcelable("UnassignedView Rect", UnassignedView.ClickedRectangle.Rectangle);
                }
                else
                {
                    outState.PutBoolean("UnassignedView ClickedRect", false);
                }

                if (AssignedView1.ClickedRectangle != null && AssignedView1.ClickedRectangle.EntryID != null && AssignedView1.ClickedRectangle.ItemID != null)
                {
                    outState.PutBoolean("AssignedView1 ClickedRect", true);
                    outState.PutString("AssignedView1 EntryId", AssignedView1.ClickedRectangle.EntryID);
                    outState.PutString("AssignedView1 ItemId", AssignedView1.ClickedRectangle.ItemID);
                    outState.PutInt("AssignedView1 ColumnIndex", AssignedView1.ClickedRectangle.ColumnIndex);
                    outState.PutParcelable("AssignedView1 Rect", AssignedView1.ClickedRectangle.Rectangle);
                }
                else
                {
                    outState.PutBoolean("AssignedView1 ClickedRect", false);
                }

                if (AssignedView2.ClickedRectangle != null && AssignedView2.ClickedRectangle.EntryID != null && AssignedView2.ClickedRectangle.ItemID != null)
                {
                    outState.PutBoolean("AssignedView2 ClickedRect", true);
                    outState.PutString("AssignedView2 EntryId", AssignedView2.ClickedRectangle.EntryID);
                    outState.PutString("AssignedView2 ItemId", AssignedView2.ClickedRectangle.ItemID);
                    outState.PutInt("AssignedView2 ColumnIndex", AssignedView2.ClickedRectangle.ColumnIndex);
                    outState.PutParcelable("AssignedView2 Rect", AssignedView2.ClickedRectangle.Rectangle);
                }
                else
                {
                    outState.PutBoolean("AssignedView2 ClickedRect", false);
                }
            }

            // View-model settings are saved by key so they can be put back when the activity is
            // recreated at the same width.
            outState.PutString("TechGroupName", ViewModel.TechGroupName);
            outState.PutStringArrayList("TechGroupIDs", ViewModel.TechGroupIDs);
            outState.PutBoolean("MapFeature", ViewModel.MapFeature);
            outState.PutBoolean("ProFeatures", ViewModel.ProFeatures);
            outState.PutBoolean("ShowDetail", ViewModel.ShowDetail);
            outState.PutString("SelectedDispatchDate", ViewModel.SelectedDispatchSheduleDate);
            // The column index list is turned into an int array because the bundle only stores
            // arrays.
            outState.PutIntArray("DispatchColumnsDisplayIndexes", ViewModel.DispatchColumnsDisplayIndexes.ToArray());
            outState.PutInt("MaxColumns", ViewModel.MaxColumnsPerPage);
            outState.PutBoolean("ShowUnassignedList", ViewModel.ShowUnassignedList);
            outState.PutBoolean("ShowCompletedDispatches", ViewModel.ShowCompletedDispatches);
            outState.PutBoolean("ShowSchedule", ViewModel.ShowSchedule);
            outState.PutInt("DisplayStyle", (int)ViewModel.DisplayStyle);
        }

        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);
            ScrollView sv = FindViewById<ScrollView>(Resource.Id.scrollView);
            int posY = savedInstanceState.GetInt("scrollY");
            // Scrolling is posted to the view's queue so it runs once the recreated layout exists;
            // calling ScrollTo right away would apply to an empty layout.
            sv.Post(new Java.Lang.Runnable(() => { sv.ScrollTo(0, posY); }));
            int lastScreenWidth = savedInstanceState.GetInt("ScreenWidth");

            if (UnassignedView != null && AssignedView1 != null && AssignedView2 != null)
            {
                if (savedInstanceState.GetBoolean("UnassignedView ClickedRect"))
                {
                    // Restores the saved selection from the same keys that OnSaveInstanceState
                    // wrote; when the flag is false, an empty ClickableRectangle is set instead of
                    // null.
                    UnassignedView.ClickedRectangle = new ClickableRectangle
                    {
                        EntryID = savedInstanceState.GetString("UnassignedView EntryId"),
                        ItemID = savedInstanceState.GetString("UnassignedView ItemId"),
                        Rectangle = (RectF)savedInstanceState.GetParcelable("UnassignedView Rect")
                    };
                }
                else
                {
                    UnassignedView.ClickedRectangle = new ClickableRectangle();
                }

                if (savedInstanceState.GetBoolean("AssignedView1 ClickedRect"))
                {
                    AssignedView1.ClickedRectangle = new ClickableRectangle
                    {
                        EntryID = savedInstanceState.GetString("AssignedView1 EntryId"),
                        ItemID = savedInstanceState.GetString("AssignedView1 ItemId"),
                        ColumnIndex = savedInstanceState.GetInt("AssignedView1 ColumnIndex"),
                        Rectangle = (RectF)savedInstanceState.GetParcelable("AssignedView1 Rect")
                    };
                }
                else
                {
                    AssignedView1.ClickedRectangle = new ClickableRectangle();
                }

                if (savedInstanceState.GetBoolean("AssignedView2 ClickedRect"))
                {
                    AssignedView2.ClickedRectangle = new ClickableRectangle
                    {
                        EntryID = savedInstanceState.GetString("AssignedView2 EntryId"),
                        ItemID = savedInstanceState.GetString("AssignedView2 ItemId"),
                        ColumnIndex = savedInstanceState.GetInt("AssignedView2 ColumnIndex"),
                        Rectangle = (RectF)savedInstanceState.GetParcelable("AssignedView2 Rect")
                    };
                }
                else
                {
                    AssignedView2.ClickedRectangle = new ClickableRectangle();
                }

                // On a tablet whose width got smaller, for example saved at 1920 px and now 1200
                // px, the selected dispatch is scrolled into view in whichever schedule view can
                // take updates, and in the second view otherwise.
                if (StyleSheet.IsTablet && lastScreenWidth > Resources.DisplayMetrics.WidthPixels)
                {
                    if (AssignedView1.CanUpdateData)
                    {
                        AssignedView1.EnsureSelectedDispatchVisible();
                    }
                    else
                    {
                        AssignedView2.EnsureSelectedDispatchVisible();
                    }
                }
            }

            // View-model settings are written back only when the width is unchanged; after a width
            // change they are not restored from the bundle.
            if (lastScreenWidth == Resources.DisplayMetrics.WidthPixels)
            {
                ViewModel.TechGroupName = savedInstanceState.GetString("TechGroupName");
                IList<string> inIDs = savedInstanceState.GetStringArrayList("TechGroupIDs");

                // A missing list or array in the bundle leaves the view model's current value in
                // place rather than setting null.
                if (inIDs != null)
                {
                    ViewModel.TechGroupIDs = new List<string>(inIDs);
                }

                ViewModel.MapFeature = savedInstanceState.GetBoolean("MapFeature");
                ViewModel.ProFeatures = savedInstanceState.GetBoolean("ProFeatures");
                ViewModel.ShowDetail = savedInstanceState.GetBoolean("ShowDetail");
                ViewModel.SelectedDispatchSheduleDate = savedInstanceState.GetString("SelectedDispatchDate");

                int[] inIndexes = savedInstanceState.GetIntArray("DispatchColumnsDisplayIndexes");

                if (inIndexes != null)
                {
                    ViewModel.DispatchColumnsDisplayIndexes = new List<int>(inIndexes);
                }

                ViewModel.MaxColumnsPerPage = savedInstanceState.GetInt("MaxColumns");
                ViewModel.ShowUnassignedList = savedInstanceState.GetBoolean("ShowUnassignedList");
                ViewModel.ShowCompletedDispatches = savedInstanceState.GetBoolean("ShowCompletedDispatches");
                ViewModel.ShowSchedule = savedInstanceState.GetBoolean("ShowSchedule");
                // The display style was saved as an int and is cast back to the enum.
                ViewModel.DisplayStyle = (MainViewModelBase.DisplayStyleEnum)savedInstanceState.GetInt("DisplayStyle");
            }
        }

        /// <summary>
        /// Both paging buttons delegate to the animation controller, which only exists if OnCreate
        /// found a view model.
        /// </summary>
        private void prevButton_Click(object sender, EventArgs e)
        {
            AnimController.SlideOneToRight();
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            AnimController.SlideOneToLeft();
        }

        /// <summary>
        /// Selection sync: a tap in the unassigned list clears both schedule views. A tap in one
        /// schedule view copies the same rectangle into the other one and clears the unassigned
        /// list. Invalidate makes each changed view redraw.
        /// </summary>
        public void OnDispatchSelected(ClickableRectangle clickedRectangle, int viewId)
        {
            if (viewId == UnassignedView.Id)
            {
                AssignedView1.ClickedRectangle = new ClickableRectangle();
                AssignedView2.ClickedRectangle = new ClickableRectangle();
                AssignedView1.Invalidate();
                AssignedView2.Invalidate();
            }
            else if (viewId == AssignedView1.Id)
            {
                AssignedView2.ClickedRectangle = clickedRectangle;
                UnassignedView.ClickedRectangle = new ClickableRectangle();
                AssignedView2.Invalidate();
                UnassignedView.Invalidate();
            }
            else if (viewId == AssignedView2.Id)
            {
                AssignedView1.ClickedRectangle = clickedRectangle;
                UnassignedView.ClickedRectangle = new ClickableRectangle();
                AssignedView1.Invalidate();
                UnassignedView.Invalidate();
            }
        }

        #region overflow menu
        /// <summary>
        /// Inflates the overflow menu; the items are handled in OnOptionsItemSelected.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.OverFlowMenu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// Returning true marks an item as handled; ids that are not listed fall through as
        /// unhandled.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.menu_settings:
                    ShowPopup();
                    return true;

                case Resource.Id.menu_addnew:
                    ViewModel.GoToAddDispatchCommand.Execute();
                    return true;

                case Resource.Id.menu_refresh:
                    ViewModel.RefreshCommand.Execute();
                    return true;

                default:
                    return false;
            }
        }
        #endregion

        #region Tab selection 
        /// <summary>
        /// Only id 1 ("Customers") navigates; selecting "Dispatches" returns false and stays on
        /// this screen.
        /// </summary>
        public bool OnNavigationItemSelected(int itemPosition, long itemId)
        {
            if (itemId == 1)
            {
                ViewModel.GoCustomerSelectViewModelCommand.Execute();
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region Settings popup menu
        public void ShowPopup()
        {
            // The popup is anchored to the settings action item's view, and its clicks come back
            // to OnMenuItemClick because this activity is set as the listener.
            View v = FindViewById(Resource.Id.menu_settings);
            PopupMenu menu = new PopupMenu(this, v);
            menu.SetOnMenuItemClickListener(this);
            menu.Inflate(Resource.Menu.SettingsMenu);
            menu.Show();
        }

        public bool OnMenuItemClick(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.pmenu_settings:
                    ViewModel.GoSettingViewModelCommand.Execute();
                    return true;
                case Resource.Id.pmenu_technicians:
                    ViewModel.GoTechGroupListViewModelCommand.Execute();
                    return true;
                case Resource.Id.pmenu_switch_view:
                    // Both schedule views are flagged as able to take new data before the display
                    // style is toggled.
                    View1.CanUpdateData = true;
                    View2.CanUpdateData = true;
                    ViewModel.ToggleDisplayStyleCommand.Execute();
                    return true;
                case Resource.Id.pmenu_sheet_style:
                    ViewModel.ToggleCompletedCommand.Execute();
                    return true;
                case Resource.Id.pmenu_uad:
                    ViewModel.ToggleUnassignedCommand.Execute();
                    return true;
                case Resource.Id.pmenu_feedback:
                    ViewModel.GoToFeedbackCommand.Execute();
                    return true;

                default:
                    return false;
            }
        }
        #endregion

        private void UpdateDisplay()
        {
            // Formats the date as abbreviated weekday plus month/day/year, for example
            // three-letter day, then two-digit month and day and four-digit year.
            dateDisplay.Text = date.ToString("ddd MM/dd/yyyy");
        }

        /// <summary>
        /// Stores the picked date and writes it into the view model as a string; the one-way
        /// binding then relabels the date button.
        /// </summary>
        void OnDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            date = e.Date;
            ViewModel.SelectedDispatchSheduleDate = Convert.ToString(date);
        }
        protected override Dialog OnCreateDialog(int id)
        {
            switch (id)
            {
                case DATE_DIALOG_ID:
                    // DatePickerDialog uses zero-based months, so month 3 is passed as 2.
                    return new DatePickerDialog(this,
                                        OnDateSet, date.Year, date.Month - 1, date.Day);
            }
            // Any other dialog id gets no dialog.
            return null;
        }

        protected override void OnPrepareDialog(int id, Dialog dialog)
        {
            base.OnPrepareDialog(id, dialog);
            switch (id)
            {
                // Each time the dialog is shown it is reset to the date parsed from the button
                // text, so it matches the bound value even if the view model changed it.
                case DATE_DIALOG_ID:
                    ((DatePickerDialog)dialog).UpdateDate(Convert.ToDateTime(dateDisplay.Text));
                    break;
            }
        }
    }
}
