/*
 * Shows dispatch locations on a map fragment when Google Play Services is usable, and otherwise
 * swaps the map area for a text message naming the problem. When the services are available,
 * OnCreate adds or recovers the map fragment and binds its markers, clusters and tech-map command
 * to the view model. It also wires two toggle buttons that switch the map type. The toggles act as
 * a two-way pair: the checked one is made unclickable, so only the other can fire the view model's
 * toggle command.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

using MvvmCross.Platform.Core;
using MvvmCross.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Droid.Views;
using MvvmCross.Droid.FullFragging.Fragments;
using Android.Gms.Common;
using melleLor.MvvmCross.Permissions.Core;
using melleLor.MvvmCross.Permissions;
using SolteRex.Android.Controls;
using SolteRex.Core.Services;
using SolteRex.Core.ViewModels;
using SolteRex.Android.Views.BaseClasses;

namespace SolteRex.Android.Views
{
	[Activity ( Label = "ScheduleDispatchMapView" , Theme = "@style/CustomTheme" )]

	public class ScheduleDispatchMapView : RenbedorActivity
	{
		/// <summary>
		/// Holds the map fragment for this activity instance; it is set on first creation or found
		/// by tag after a restore.
		/// </summary>
		MapControl MapFrag;
		protected override void OnCreate( Bundle bundle )
		{
			base.OnCreate( bundle );
			SetContentView(Resource.Layout.ScheduleDispatchMapView );
			// Checked on every creation; any result other than Success takes the fallback branch
			// below.
			int googlePlayAvailable = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable( this );
			if ( googlePlayAvailable == ConnectionResult.Success )
			{ 
				//check if fragment is already instantiated. if not, create it
				if ( bundle == null )
				{
					// RetainInstance keeps the fragment object across configuration changes, so on
					// recreation the FragmentManager still holds it under the "MAP_FRAG" tag.
					MapFrag = MapControl.NewInstance();
					MapFrag.RetainInstance = true;

					FragmentTransaction transaction = FragmentManager.BeginTransaction();
					transaction.Add( Resource.Id.MapFrag_Container, MapFrag, "MAP_FRAG" );
					transaction.SetTransition( FragmentTransit.FragmentFade ); 
					transaction.Commit();
				}
				// Null here only when bundle was not null, meaning the activity is being restored;
				// the lookup tag must match the one used in Add.
				if ( MapFrag == null )
				{
					MapFrag = FragmentManager.FindFragmentByTag< MapControl >( "MAP_FRAG" );
				}

				var set = this.CreateBindingSet<ScheduleDispatchMapView,ScheduleDispatchMapViewModel>();
				// Markers and clusters flow one way from the view model to the fragment, while the
				// command is read only once when Apply runs.
				set.Bind( MapFrag).For( v => v.MarkersDetailsList ).To( vm => vm.MapLocations ).OneWay();
				set.Bind( MapFrag ).For ( v => v.Clusters ).To( vm => vm.Clusters ).OneWay();
				set.Bind( MapFrag ).For ( v => v.GoToTechMapCommand ).To ( vm => vm.GetTechMapDataCommand ).OneTime();
				set.Apply();

				//toggle behaviors
				var currentToggle = FindViewById<ToggleButton> ( Resource.Id.map_toggle_current_button );
				var availabilityToggle = FindViewById<ToggleButton> ( Resource.Id.map_toggle_awailability_button);

				// Runs the toggle command, then locks this button checked and unclickable and
				// frees the other, so clicking the already active button cannot switch the type
				// back.
				currentToggle.Click+= (sender,args) =>
				{
					this.ViewModel.ToggleMapTypeCommand.Execute();
					currentToggle.Checked = true;
					currentToggle.Clickable = false;
					availabilityToggle.Checked = false;
					availabilityToggle.Clickable = true;
				};

				availabilityToggle.Click+= (sender,args) =>
				{
					this.ViewModel.ToggleMapTypeCommand.Execute();
					currentToggle.Checked = false ;
					currentToggle.Clickable = true;
					availabilityToggle.Checked = true;
					availabilityToggle.Clickable = false;
				};

				// Sets the starting toggle state from the view model. Only the checked button is
				// made unclickable, and the other keeps the Clickable value the layout gives it.
				// Any other MapType value leaves both toggles as laid out.
				switch( this.ViewModel.MapDisplayType )
				{
					case MapType.Current_Location:
					{
						currentToggle.Checked = true;
						currentToggle.Clickable = false;
						availabilityToggle.Checked = false;
						break;
					}
					case MapType.First_Availability:
					{
						currentToggle.Checked = false;
						availabilityToggle.Checked = true;
						availabilityToggle.Clickable = false;
						break;
					}
				}
			}
			else
			{
				// The map container is emptied and reused to hold a plain message instead of the
				// fragment.
				var MapArea = FindViewById<FrameLayout> ( Resource.Id.MapFrag_Container ) ;
				MapArea.RemoveAllViews();
				// Stays empty for result codes not listed below, so the added TextView then shows
				// no text.
				string status = "";
				switch( googlePlayAvailable )
				{
					case ConnectionResult.ServiceMissing:
						{
							status += "You must have Google Play Services installed on this device to use the map features.";
							break;
						}
					case ConnectionResult.ServiceInvalid:
						{
							status += "You must have an updated Google Play Services installed this device to use the map features.";
							break;
						}
					case ConnectionResult.ServiceVersionUpdateRequired:
						{
							status += "You must update the Google Play Services installed on this device to use the map features.";
							break;
						}
					case ConnectionResult.SignInRequired:
						{
							status += "You must be logged in to your Google Account on this device to use the map features.";
							break;
						}
					case ConnectionResult.ServiceDisabled:
						{
							status += "You must have Google Play Services turned on to use the map features.";
							break;
						}
				}

				TextView mtext = new TextView( this );
				mtext.Text = status;
				mtext.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent );
				MapArea.AddView( mtext );
			}
		}

		/// <summary>
		/// Typed access to the base ViewModel; the as cast yields null if it is not a
		/// ScheduleDispatchMapViewModel.
		/// </summary>
		public ScheduleDispatchMapViewModel ViewModel
		{
			get
			{
				return ( base.ViewModel as ScheduleDispatchMapViewModel );
			}
		}
	}
}
