/*
 * Shows a dispatch's details with an optional map. When the view model allows a map, it checks
 * location permission and prompts if needed. Only a granted permission leads to hosting the map
 * fragment, binding it and wiring the two map-type toggles. A refused permission empties the map
 * container and turns off AllowMap. If Google Play Services is unavailable, the container shows a
 * status message instead. Exceptions raised during creation, including those from map setup, are
 * reported to App Center and not rethrown.
 */
using System;
using System.Linq.Expressions;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using SolteRex.Android.Controls;
using SolteRex.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Binding.BindingContext;
using SolteRex.Android.Views.BaseClasses;
using SolteRex.Android.Views;
using Android.Gms.Common;
using Microsoft.AppCenter.Crashes;
using melleLor.MvvmCross.Permissions.Core;
using Plugin.Permissions.Abstractions;

namespace SolteRex.Android.Views
{
    [Activity(Label = "Dispatch Details", Theme = "@style/CustomTheme")]
    public class DispatchDetailsView : RenbedorActivity
    {
        /// <summary>
        /// Casts the base view model; this is null when it is another type.
        /// </summary>
        public new DispatchDetailsViewModel ViewModel => base.ViewModel as DispatchDetailsViewModel;

        /// <summary>
        /// Created on first launch, or recovered by its tag after recreation.
        /// </summary>
        private MapControl MapFrag;

        IMvxPermissions _permissions;

        /// <summary>
        /// async void lets the permission prompts be awaited. Base setup and the layout run before
        /// the first await.
        /// </summary>
        protected override async void OnCreate(Bundle bundle)
        {
            // Wraps the whole async body, so exceptions thrown after an await also land in this
            // catch and do not escape the async void method.
            try
            {

                base.OnCreate(bundle);

                SetContentView(Resource.Layout.DispatchDetailsView);
                //u need to do this after setting content view
                OverridePendingTransition(Resource.Animation.left_to_right_enter, Resource.Animation.left_to_right_exit);

                if (ViewModel.AllowMap)
                {
                    _permissions = Mvx.Resolve<IMvxPermissions>();
                    var permissionStatus = await _permissions.CheckPermissionStatusAsync(MvxPermission.Location);
                    
                    if (_permissions.ShouldRequestPermissions(permissionStatus))
                    {
                        // The rationale is shown first. The request then returns the updated
                        // status that the next check uses.
                        await _permissions.ShouldShowRequestPermissionRationaleAsync(MvxPermission.Location);
                        permissionStatus = await _permissions.RequestPermissionsAsync(permissionStatus);
                    }

                    // A granted status sets up the map and returns, which skips the teardown
                    // below.
                    if (!_permissions.ShouldRequestPermissions(permissionStatus))
                    {
                        SetMapAndServices(bundle);
                        return;
                    }

                    // Reached while permission is still missing: the map is dropped and AllowMap
                    // is cleared so the view model sees the map as off.
                    FindViewById<FrameLayout>(Resource.Id.MapLayout).RemoveAllViews();
                    ViewModel.AllowMap = false;
                    
                }
                else
                    FindViewById<FrameLayout>(Resource.Id.MapLayout).RemoveAllViews();
            }
            catch(Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        private void SetMapAndServices(Bundle bundle)
        {
            // The map fragment needs Play Services. Any status other than Success goes to the
            // message branch.
            var status = GooglePlayServicesUtil.IsGooglePlayServicesAvailable(this);

            if (status == ConnectionResult.Success)
            {
                //Add the Fragment that will create the map
                if (bundle == null)
                {
                    MapFrag = MapControl.NewInstance();
                    MapFrag.RetainInstance = true;

                    FragmentTransaction trans = FragmentManager.BeginTransaction();
                    trans.Add(Resource.Id.MapLayout, MapFrag, "MAP_FRAG");

                    trans.SetTransition(FragmentTransit.FragmentOpen);
                    trans.Commit();
                }
                else if (MapFrag == null)
                {
                    MapFrag = (MapControl)FragmentManager.FindFragmentByTag("MAP_FRAG");
                }

                // Markers and clusters follow the view model one-way. The tech-map command is read
                // once when the set is applied.
                var set = this.CreateBindingSet<DispatchDetailsView, DispatchDetailsViewModel>();
                set.Bind(MapFrag).For(v => v.MarkersDetailsList).To(vm => vm.MapLocations).OneWay();
                set.Bind(MapFrag).For(v => v.Clusters).To(vm => vm.Clusters).OneWay();
                set.Bind(MapFrag).For(v => v.GoToTechMapCommand).To(vm => vm.GetTechMapDataCommand).OneTime();
                set.Apply();

                var currentToggle = FindViewById<ToggleButton>(Resource.Id.CurrentToggleButton);
                var availabilityToggle = FindViewById<ToggleButton>(Resource.Id.CalendarToggleButton);

                // Each toggle runs the same ToggleMapTypeCommand, then checks and locks itself
                // while unlocking the other. As a result, only the inactive type can be tapped.
                currentToggle.Click += (sender, args) =>
                {
                    ViewModel.ToggleMapTypeCommand.Execute();
                    currentToggle.Checked = true;
                    currentToggle.Clickable = false;
                    availabilityToggle.Checked = false;
                    availabilityToggle.Clickable = true;
                };

                availabilityToggle.Click += (sender, args) =>
                {
                    ViewModel.ToggleMapTypeCommand.Execute();
                    currentToggle.Checked = false;
                    currentToggle.Clickable = true;
                    availabilityToggle.Checked = true;
                    availabilityToggle.Clickable = false;
                };

                // The starting toggle state comes from the current map type. Any other value
                // throws, and the catch in OnCreate reports it.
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
                    default:
                        throw new ArgumentOutOfRangeException();
                }

            }
            else
            {
                var mapLayout = FindViewById<FrameLayout>(Resource.Id.MapLayout);
                mapLayout.RemoveAllViews();

                var message = "";

                // Statuses not listed leave the message empty, and an empty TextView is still
                // added.
                switch (status)
                {
                    case ConnectionResult.SignInRequired:
                        message += "You must be logged in to your Google Account on this device to use the map features.";
                        break;
                    case ConnectionResult.ServiceInvalid:
                        message += "You must update the Google Play Services installed on this device to use the map features.";
                        break;
                    case ConnectionResult.ServiceMissing:
                        message += "You must have Google Play Services installed on this device to use the map features.";
                        break;
                    case ConnectionResult.ServiceVersionUpdateRequired:
                        message += "You must have an updated Google Play Services installed this device to use the map features.";
                        break;
                    case ConnectionResult.ServiceDisabled:
                        message += "You must have Google Play Services turned on to use the map features.";
                        break;
                    default:
                        break;
                }

                var text = new TextView(this)
                {
                    Text = message,
                    LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent)
                };

                mapLayout.AddView(text);
            }
        }

        /// <summary>
        /// Runs after the base call finishes the activity, so closing uses the same animation pair
        /// as opening.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            OverridePendingTransition(Resource.Animation.left_to_right_enter, Resource.Animation.left_to_right_exit);
        }
    }
}
