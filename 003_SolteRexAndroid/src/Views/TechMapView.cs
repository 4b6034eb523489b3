/*
 * Shows a technician's route on a Google map. Bindings push marker details, the calculated route
 * and a title in from TechMapViewModel, and setting MarkerDetailsList redraws everything. The map
 * fragment is retained and found by its tag, but the GoogleMap is read only in OnResume, so the
 * drawing methods return early until then. DrawMarkers clears the map, adds one marker per detail
 * in list order, draws the encoded route and the highlighted leg, and fits the camera.
 * RedrawMarkers and the popup menu then restyle those markers or change map settings in place.
 * ShowBalloons is saved across recreation, and NeedsRestore makes the next draw keep the current
 * camera.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Google.Android.M4b.Maps;
using Google.Android.M4b.Maps.Model;
using RENBEDORGoogleMaps.Models;
using System.Collections.Generic;
using SolteRex.Core.ViewModels;
using Android.Widget;
using Android.Graphics;
using System.Linq;
using SolteRex.Android.Code;
using MvvmCross.Binding.BindingContext;
using System;

namespace SolteRex.Android.Views
{
    [Activity(Label = "Tech Route", Theme = "@style/CustomTheme")]
    public class TechMapView : Views.BaseClasses.RenbedorActivity
    {
		MapFragment MapFrag;
		GoogleMap Map;
		List<LocationMarkerDetailsModel> _markerDetailsList;
		bool _needsRestore;
		/// <summary>
		/// Position in Markers of the Dispatch marker. DrawMarkers sets it, and DrawRouteLine uses
		/// it to pick the highlighted route leg.
		/// </summary>
		int _currentIndex;
		Route _routeInfo;
		Marker _routeInfoMarker;
		/// <summary>
		/// Parallel to MarkerDetailsList. RedrawMarkers pairs the two by position, so both must
		/// come from the same DrawMarkers pass.
		/// </summary>
		List<Marker> _markers;
		bool _mapNeedsInit;
		bool _showBalloons = true;
		string _techName;

		protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.MapView);

			// Set the transition animation
			OverridePendingTransition(Resource.Animation.ShrinkToCenter, Resource.Animation.ExpandFromCenter);

			// Each bound view-model property is assigned through the matching setter below, so
			// applying the set can already trigger DrawMarkers.
			var bindings = this.CreateBindingSet<TechMapView, TechMapViewModel>();
			bindings.Bind(this)
				.For(v => v.MarkerDetailsList)
				.To(vm => vm.MapMarkerLocations);
			bindings.Bind(this)
				.For(v => v.RouteInfo)
				.To(vm => vm.CalculatedRoute);
            bindings.Bind(this)
                .For(v => v.TechName)
                .To(vm=>vm.ViewTitle);
			bindings.Apply();

			FindViewById<ImageButton>(Resource.Id.ZoomDispatchButton).Click += zoomToDispatchButton_Click;
			FindViewById<ImageButton>(Resource.Id.MapSettings).Click += mapSettings_Click;

			// set Retain flag so it does not reload the map fragment each time
			MapFrag = FragmentManager.FindFragmentByTag<MapFragment>("MAP_FRAG");
			MapNeedsInit = false;
			// A fragment found under the tag was kept from an earlier instance and is already set
			// up, so only a newly added one needs InitMap.
			if (MapFrag == null)
			{
				MapFrag = MapFragment.NewInstance();
				MapFrag.RetainInstance = true;
				var transaction = FragmentManager.BeginTransaction();
				transaction.Add(Resource.Id.MapFrag, MapFrag, "MAP_FRAG");
				transaction.Commit();
				MapNeedsInit = true;
			}
			_needsRestore = false;
		}

		protected override void OnRestoreInstanceState(Bundle savedInstanceState)
		{
			base.OnRestoreInstanceState(savedInstanceState);

			if (savedInstanceState != null)
			{
				_showBalloons = savedInstanceState.GetBoolean("ShowBalloons");
				// Tells OnResume to redraw the markers, and tells DrawMarkers to leave the camera
				// where it is.
				NeedsRestore = true;
			}
		}

		protected override void OnResume()
		{
			base.OnResume();

			// Move the route title marker to the top
			View routeTitleContainer = FindViewById<LinearLayout>(Resource.Id.RouteInfoContainer);
			routeTitleContainer.BringToFront();
			routeTitleContainer.Invalidate();

			// And the popup info button above that
			View popupInfoTitleContainer = FindViewById<Button>(Resource.Id.MarkerPopupInfo);
			popupInfoTitleContainer.BringToFront();
			popupInfoTitleContainer.Invalidate();

			// We can't get the Map fragment until the Resume event
			Map = MapFrag.Map;
			if (MapNeedsInit)
			{
				InitMap();
				MapNeedsInit = false;
			}

			if (NeedsRestore)
			{
				// Reconnect markers and polyline since we cleared them ourselves
				DrawMarkers();
			}
		}

		protected override void OnSaveInstanceState(Bundle outState)
		{
			base.OnSaveInstanceState(outState);
			outState.PutBoolean("ShowBalloons", _showBalloons);
		}

		public override void OnBackPressed()
		{
			base.OnBackPressed();
			// Plays the same transition used on entry as the exit animation.
			OverridePendingTransition(Resource.Animation.ShrinkToCenter, Resource.Animation.ExpandFromCenter);
		}

		void InitMap()
        {
            Map.UiSettings.SetAllGesturesEnabled(true);
            Map.UiSettings.ZoomControlsEnabled = false;
            Map.UiSettings.MyLocationButtonEnabled = false;
            Map.BuildingsEnabled = true;
            Map.MoveCamera(CameraUpdateFactory.NewLatLng(new LatLng(37.961155, -97.864937)));
        }

		void mapSettings_Click(object sender, EventArgs e)
		{
			ShowPopup();
		}

		void zoomToDispatchButton_Click(object sender, EventArgs e)
		{
			if (Markers != null)
			{
                // Matches on the snippet text that DrawMarkers gives only to the Dispatch marker.
                Marker dispatch = Markers.FirstOrDefault(x => x.Snippet == "Dispatch");
                
				if (dispatch != null) {

                    // Pans without changing the zoom, then opens the dispatch marker's info
                    // window.
                    Map.AnimateCamera(CameraUpdateFactory.NewLatLng(dispatch.Position));
                    dispatch.ShowInfoWindow();
                
                }
			}
		}

		public void DrawMarkers()
        {
			// Map is only set in OnResume, so calls made before that, such as from the bindings in
			// OnCreate, draw nothing.
			if(Map == null)
				return;

            // Clear also removes the polylines and the route info marker, which are drawn again
            // below.
            Map.Clear();
			
            int markerIndex = 0;
			Markers = new List<Marker>();
            foreach(var markerDetails in MarkerDetailsList)
            {
                // Markers are added in MarkerDetailsList order so their positions line up with
                // that list.
                Marker marker = Map.AddMarker(new MarkerOptions().SetPosition(new LatLng(markerDetails.Lat, markerDetails.Lng)));

				switch (markerDetails.Type)
				{
					case LocationMarkerDetailsModel.TypeEnum.Dispatch:
						// Balloon mode bakes the time span into a generated icon. Otherwise a
						// fixed drawable is used and the time span goes into the marker title.
						if (ShowBalloons)
						{
							marker.SetIcon(MarkerIconFactory.CreateHouseMarkerIcon(markerDetails.TimeSpan));
                            marker.Snippet = "Dispatch";
						}
						else
						{
							marker.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.ComfortHomeMarker));
                            marker.Snippet = "Dispatch";
							marker.Title = markerDetails.TimeSpan;
						}
                        // Records which position holds the dispatch marker; DrawRouteLine reads
                        // the leg one below it.
                        CurrentIndex = markerIndex;
						break;

					case LocationMarkerDetailsModel.TypeEnum.Priority:
						if (ShowBalloons)
						{
							marker.SetIcon(MarkerIconFactory.CreateRedMarkerIcon(markerDetails.TimeSpan));
						}
						else
						{
							marker.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.RedMarker));
							marker.Title = markerDetails.TimeSpan;
						}
						break;

					default:
						if (ShowBalloons)
						{
							marker.SetIcon(MarkerIconFactory.CreateMarkerIcon(markerDetails.TimeSpan));
						}
						else
						{
							marker.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.RedMarker));
							marker.Title = markerDetails.TimeSpan;
						}
						break;
				}

				Markers.Add(marker);
				markerIndex++;
			}

			// Draw the SDP to 1st priority polyline if there's a valid route line from the dispatch view
			if (!string.IsNullOrEmpty(_routeInfo.overview_polyline.points))
            {
				DrawRouteLine();
			}

			// Don't reset the map if we are re-drawing balloons
			if (NeedsRestore)
			{
				return;
			}

			// Move the map to inclose the route
			CameraUpdate mapRegion;
			// With two or more markers, the camera fits the route's bounding box with 100 pixels
			// of padding. Otherwise the first marker is centred at zoom 9.
			if (Markers.Count>1)
			{
				mapRegion = CameraUpdateFactory.NewLatLngBounds(new LatLngBounds(
					new LatLng(RouteInfo.bounds.southwest.lat, RouteInfo.bounds.southwest.lng),
					new LatLng(RouteInfo.bounds.northeast.lat, RouteInfo.bounds.northeast.lng)), 100);
			}
			else
			{
				mapRegion = CameraUpdateFactory.NewLatLngZoom(Markers[0].Position, 9.0f);
			}
			Map.AnimateCamera(mapRegion);
		}

        public void RedrawMarkers()
        {
			if (Map == null)
				return;
			
			// Restyles the existing markers without adding them again, making the same icon and
			// title choices as DrawMarkers. The route info marker is visible only in balloon mode.
			if (ShowBalloons)
            {
                int index = 0;
                foreach (var marker in Markers)
                {
                    if (MarkerDetailsList[index].Type == LocationMarkerDetailsModel.TypeEnum.Dispatch)
                        marker.SetIcon(MarkerIconFactory.CreateHouseMarkerIcon(MarkerDetailsList[index].TimeSpan));
                    else if (MarkerDetailsList[index].Type == LocationMarkerDetailsModel.TypeEnum.Priority)
                        marker.SetIcon(MarkerIconFactory.CreateRedMarkerIcon(MarkerDetailsList[index].TimeSpan));
                    else
                        marker.SetIcon(MarkerIconFactory.CreateMarkerIcon(MarkerDetailsList[index].TimeSpan));

                    marker.Title = null;
                    index++;
                }

                if (RouteInfoMarker != null)
                    RouteInfoMarker.Visible = true;
            }
            else
            {
                int index = 0;
                foreach (var marker in Markers)
                {
                    if (MarkerDetailsList[index].Type == LocationMarkerDetailsModel.TypeEnum.Dispatch)
                        marker.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.ComfortHomeMarker));
                    else
                        marker.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.RedMarker));

                    marker.Title = MarkerDetailsList[index].TimeSpan;
                    index++;
                }

                if (RouteInfoMarker != null)
                    RouteInfoMarker.Visible = false;
            }
        }

        public void DrawRouteLine()
        {
			if (Map == null)
				return;
			
			// Decode Route Polyline and add back to the map
			var route = DecodePolyline(RouteInfo.overview_polyline.points);

			var polyOptions = new PolylineOptions();
			// The full route is drawn in dark gray first, then the selected leg in dark blue on
			// top of it, both 5 pixels wide.
			polyOptions.InvokeColor((int)Color.DarkGray);
			polyOptions.InvokeWidth(5);
			foreach (var pointLoc in route)
			{
				polyOptions.Add(pointLoc);
			}
			Map.AddPolyline(polyOptions);

            // Draw the highlighted polyline to the selected leg
			Leg selectedLeg = RouteInfo.legs[CurrentIndex-1];
            route = new List<LatLng>();
            // The leg's line is built by joining the decoded points of each of its steps in order.
            foreach (var step in selectedLeg.steps)
                route.AddRange(DecodePolyline(step.polyline.points));
			
            var selectedLegOptions = new PolylineOptions();
            selectedLegOptions.InvokeColor((int)Color.DarkBlue);
            selectedLegOptions.InvokeWidth(5);
			
            foreach (var point in route)
            {
                selectedLegOptions.Add(point);
            }
            Map.AddPolyline(selectedLegOptions);
			
            // Get middle point for drawing route info
			int halfWay = (int)Math.Ceiling((double)(route.Count / 2));
			DrawRouteInfo(route[halfWay], selectedLeg.duration.value, selectedLeg.distance.text);
        }

        void DrawRouteInfo(LatLng center, int duration, string distance)
        {
            // duration is in seconds. 5400 gives 90 minutes, shown as "1 h 30 min"; 7200 gives "2
            // h"; 1500 gives "25 min"; anything under 60 gives "0 min".
            int totalMin = duration / 60;
            int totalHours = totalMin / 60;
            int totalMins = totalMin % 60;

            string timeText = "";
            if (totalHours > 0 && totalMins > 0)
                timeText = totalHours + " h " + totalMins + " min";
            else if (totalHours > 0)
                timeText = timeText + (timeText = totalHours + " h");
            else
                timeText = totalMins + " min";

            // The marker is kept so that RedrawMarkers can show or hide it.
            RouteInfoMarker = Map.AddMarker(new MarkerOptions().SetPosition(center)
                                            .InvokeIcon(MarkerIconFactory.CreateRouteInfoIcon(timeText, distance))
                                           );
        }

        /// <summary>
        /// Decodes the Google encoded polyline format. Each coordinate is a delta from the previous
        /// point, written as 5-bit chunks offset by 63, where a chunk of 0x20 or more means another
        /// chunk follows.
        /// </summary>
        List<LatLng> DecodePolyline(string polyline)
        {
			int lat = 0;
			int lng = 0;
			List<LatLng> route = new List<LatLng>();
			var polyLen = polyline.Length;
			var index = 0;
			while (index < polyLen)
			{
				var result = 0;
				var shift = 0;
				int chunk = 0;
				do
				{
					chunk = polyline[index++] - 0x3f;
					result |= (chunk & 0x1f) << shift;
					shift += 5;
				} while (chunk >= 0x20);

				// The low bit carries the sign: a result of 3 decodes to ~1 = -2, and a result of
				// 2 decodes to 1.
				var dlat = (result & 1) != 0 ? ~(result >> 1) : (result >> 1);
				lat += dlat;

				result = 0;
				shift = 0;
				do
				{
					chunk = polyline[index++] - 0x3f;
					result |= (chunk & 0x1f) << shift;
					shift += 5;
				} while (chunk >= 0x20);

				int dlng = (result & 1) != 0 ? ~(result >> 1) : (result >> 1);
				lng += dlng;

				// Values are in units of 1e-5 degrees, so an accumulated value of 4512345 becomes
				// 45.12345.
				LatLng tempLocation = new LatLng(lat / 1E5, lng / 1E5);
				route.Add(tempLocation);
			}
			return route;
		}
		
		public List<LocationMarkerDetailsModel> MarkerDetailsList
        {
            get { return _markerDetailsList; }
            // A new list turns balloon mode back on and redraws at once. This also refits the
            // camera unless NeedsRestore is set.
            set { _markerDetailsList = value;
                _showBalloons = true;
                DrawMarkers();
            }
        }

		public bool NeedsRestore
        {
            get { return _needsRestore; }
            set { _needsRestore = value; }
        }

        public int CurrentIndex
        {
            get { return _currentIndex; }
            set { _currentIndex = value; }
        }

        public Route RouteInfo
		{
            get { return _routeInfo; }
            set { _routeInfo = value; }
        }

        public Marker RouteInfoMarker
		{
            get { return _routeInfoMarker; }
            set { _routeInfoMarker = value; }
        }

		public List<Marker> Markers
		{
            get { return _markers; }
            set { _markers = value; }
        }

		public bool MapNeedsInit
		{
            get { return _mapNeedsInit; }
            set { _mapNeedsInit = value; }
        }

		public bool ShowBalloons
		{
            get { return _showBalloons; }
            // Redraws only when the value actually changes, so assigning the current value does
            // nothing.
            set { if (value != _showBalloons)
                {
                    _showBalloons = value;
                        RedrawMarkers();
                }
            }
        }

        public string TechName
        {
            get { return _techName; }
            // Also sets the activity's title.
            set { _techName = value; Title = value; }
        }

		public TechMapViewModel ViewModel
        {
            get { return base.ViewModel as TechMapViewModel; }
        }

		public void ShowPopup()
		{
			View menuItemView = FindViewById<ImageButton>(Resource.Id.MapSettings);
            PopupMenu popup = new PopupMenu(this, menuItemView);
			popup.MenuItemClick += PopUp_MenuItemClick;

			popup.Inflate(Resource.Menu.popup_menu);

			// The checks reflect the current map state. Each map type checks the menu item that
			// PopUp_MenuItemClick maps back to that same type.
			popup.Menu.FindItem(Resource.Id.PopupMenuTraffic).SetChecked(Map.TrafficEnabled);
			popup.Menu.FindItem(Resource.Id.PopupMenuRouteBalloon).SetChecked(ShowBalloons);

			switch (Map.MapType)
			{
				case GoogleMap.MapTypeNormal: 
					popup.Menu.FindItem(Resource.Id.PopupMenuNormal).SetChecked(true);
					break;
				case GoogleMap.MapTypeSatellite: 
					popup.Menu.FindItem(Resource.Id.PopupMenuHybrid).SetChecked(true);
					break;
				case GoogleMap.MapTypeHybrid: 
					popup.Menu.FindItem(Resource.Id.PopupMenuTerrain).SetChecked(true);
					break;
			}

			popup.Show();
		}

		void PopUp_MenuItemClick(object sender, PopupMenu.MenuItemClickEventArgs e)
		{
			switch (e.Item.ItemId)
			{
				case Resource.Id.PopupMenuTraffic:
					if (Map.TrafficEnabled)
					{
						Map.TrafficEnabled = false;
						e.Item.SetChecked(false);
					}
					else
					{
						Map.TrafficEnabled = true;
						e.Item.SetChecked(true);
					}
					break;
				case Resource.Id.PopupMenuRouteBalloon:
					// Toggling goes through the ShowBalloons setter, so the markers are restyled
					// immediately.
					if (ShowBalloons)
					{
						ShowBalloons = false;
						e.Item.SetChecked(false);
					}
					else
					{
						ShowBalloons = true;
						e.Item.SetChecked(true);
					}
					break;
				case Resource.Id.PopupMenuNormal:
					e.Item.SetChecked(true);
					Map.MapType = GoogleMap.MapTypeNormal;
					break;
				case Resource.Id.PopupMenuHybrid:
					e.Item.SetChecked(true);
					Map.MapType = GoogleMap.MapTypeSatellite;
					break;
				case Resource.Id.PopupMenuTerrain:
					e.Item.SetChecked(true);
					Map.MapType = GoogleMap.MapTypeHybrid;
					break;
			}
		}
	}
}
