/*
 * Shows technicians, tasks, one dispatch location and clusters as markers on a map fragment.
 * Assigning MarkersDetailsList calls DrawMarkers, which rebuilds every marker and encodes each
 * marker's identity in its Title: the entry's index in MarkersDetailsList, "Dispatch", or
 * "Cluster" (with Snippet holding the index into Clusters). A marker click gathers the nearby
 * non-dispatch markers and either opens a picker dialog or passes a SelectedTechMarker to
 * GoToTechMapCommand. Clusters must be assigned before MarkersDetailsList, because DrawMarkers
 * enumerates it. A popup menu toggles traffic, map type and ShowBalloons, which switches marker
 * icons between generated labels and a plain drawable.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using RENBEDORGoogleMaps.Models;
using SolteRex.Core.Models;
using Google.Android.M4b.Maps;
using Google.Android.M4b.Maps.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace SolteRex.Android.Controls
{
    public class MapControl : MapFragment
    {
        public MapControl() : base()
        {
        }

        /// <summary>
        /// new hides the base factory so callers get this subclass. The plain constructor leaves
        /// all lists null until assigned.
        /// </summary>
        public static new MapControl NewInstance()
        {
            MapControl fragment = new MapControl();
            return fragment;
        }

        /// <summary>
        /// True between OnPause and the next OnResume or DrawMarkers. A list assigned in that
        /// window keeps the current balloon setting and camera position.
        /// </summary>
        private bool _restarted;
        public bool Restarted
        {
            get { return _restarted; }
            set { _restarted = value; }
        }        

        /// <summary>
        /// Marks the map for one-time setup, which InitMap performs at the first OnResume.
        /// </summary>
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            NeedsInit = true;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            return view;
        }

        private List<LocationMarkerDetailsModel> _markersDetailsList;
        public List<LocationMarkerDetailsModel> MarkersDetailsList
        {
            get { return _markersDetailsList; }
            // Outside a restart, the backing field is reset to true directly, bypassing the
            // ShowBalloons setter so RedrawMarkers does not run on markers that are about to be
            // replaced.
            set
            {
                _markersDetailsList = value;

                if (!Restarted)
                    _showBalloons = true;

                // DrawMarkers returns without drawing while Map is null, so a list assigned that
                // early shows nothing until it is assigned again.
                DrawMarkers();
            }
        }

        /// <summary>
        /// Each inner list is one cluster; its first entry sets the marker position, and its index
        /// in the outer list is stored in the cluster marker's Snippet.
        /// </summary>
        private List<List<LocationMarkerDetailsModel>> _clusters;
        public List<List<LocationMarkerDetailsModel>> Clusters
        {
            get { return _clusters; }
            set { _clusters = value; }
        }

        /// <summary>
        /// Rebuilt on every marker click. Positions in the picker dialog index straight into this
        /// list.
        /// </summary>
        private List<LocationMarkerDetailsModel> _markerDetailsListGroup;
        public List<LocationMarkerDetailsModel> MarkerDetailsListGroup
        {
            get { return _markerDetailsListGroup; }
            set { _markerDetailsListGroup = value; }
        }

        private bool _needsInit;
        public bool NeedsInit
        {
            get { return _needsInit; }
            set { _needsInit = value; }
        }

        private bool _showBalloons = true;
        public bool ShowBalloons
        {
            get { return _showBalloons; }
            // RedrawMarkers runs only on a real change, so setting the same value is free.
            set
            {
                if (value != _showBalloons)
                {
                    _showBalloons = value;

                    RedrawMarkers();
                }
            }
        }

        /// <summary>
        /// Replaced with a new list by each DrawMarkers call; it holds the marker objects currently
        /// on the map, and Title and Snippet lookups go through it.
        /// </summary>
        private List<Marker> _markers;
        public List<Marker> Markers
        {
            get { return _markers; }
            set { _markers = value; }
        }

        private ICommand _goToTechMapCommand;

        public ICommand GoToTechMapCommand
        {
            get { return _goToTechMapCommand; }
            set { _goToTechMapCommand = value; }
        }

        /// <summary>
        /// The buttons live in the host activity's layout, so lookups go through Activity. The null
        /// checks let layouts without them still work.
        /// </summary>
        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            ImageButton zoomToDispatchButton = Activity.FindViewById<ImageButton>(Resource.Id.dispatchZoomButton);
            if (zoomToDispatchButton != null)
            {
                zoomToDispatchButton.Click += zoomToDispatchButton_Click;
            }

            ImageButton mapSettings = Activity.FindViewById<ImageButton>(Resource.Id.mapSettings);
            if (mapSettings != null)
            {
                mapSettings.Click += mapSettings_Click;
            }
        }

        /// <summary>
        /// Brings the overlay button layouts to the front so the map surface does not hide them
        /// after starting.
        /// </summary>
        public override void OnStart()
        {
            base.OnStart();

            LinearLayout zoomToDispatchButton = Activity.FindViewById<LinearLayout>(Resource.Id.dispatchZoomLayout);
            if (zoomToDispatchButton != null)
            {
                zoomToDispatchButton.BringToFront();
                zoomToDispatchButton.Invalidate();
            }

            LinearLayout mapSettings = Activity.FindViewById<LinearLayout>(Resource.Id.mapSettingsLayout);
            if (mapSettings != null)
            {
                mapSettings.BringToFront();
                mapSettings.Invalidate();
            }
        }

        public override void OnResume()
        {
            base.OnResume();

            // NeedsInit is cleared by InitMap, so the setup and the MarkerClick subscription
            // happen only once per fragment instance.
            if (NeedsInit)
            {
                InitMap();
            }

            Restarted = false;

        }

        public override void OnPause()
        {
            Restarted = true;
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
        }

        /// <summary>
        /// Requires Map to be available. It enables gestures, hides the built-in zoom and
        /// my-location buttons, and moves the camera to a fixed coordinate; NewLatLng keeps the
        /// current zoom.
        /// </summary>
        public void InitMap()
        {
            Map.UiSettings.SetAllGesturesEnabled(true);
            Map.UiSettings.ZoomControlsEnabled = false;
            Map.UiSettings.MyLocationButtonEnabled = false;
            Map.BuildingsEnabled = true;

            LatLng centerUs = new LatLng(37.961155, -97.864937);
            CameraUpdate camUpdate3 = CameraUpdateFactory.NewLatLng(centerUs);
            Map.MoveCamera(camUpdate3);

            Map.MarkerClick += Map_MarkerClick;

            NeedsInit = false;
        }

        private void mapSettings_Click(object sender, EventArgs e)
        {
            ShowMenuPopup();
        }

        private void Map_MarkerClick(object sender, GoogleMap.MarkerClickEventArgs e)
        {
            MarkerDetailsListGroup = new List<LocationMarkerDetailsModel>();
            // Distances are compared in screen pixels, so the grouping radius stays the same at
            // every zoom level.
            var markerClickedLocation = Map.Projection.ToScreenLocation(e.P0.Position);


            foreach (var marker in Markers)
            {
                if (!marker.Title.Equals("Dispatch"))
                {
                    var screenLocation = Map.Projection.ToScreenLocation(marker.Position);
                    var distance = Distance(screenLocation, markerClickedLocation);
                    //If near a marker, add to 'markerDetailsListGroup', can be in a cluster or just one marker
                    if (distance < 30)
                    {
                        // A cluster marker contributes every member of its cluster. If the Snippet
                        // does not parse, the marker adds nothing.
                        if (marker.Title.Equals("Cluster"))
                        {
                            int index;
                            if (Int32.TryParse(marker.Snippet, out index))
                            {
                                foreach (var cluster in Clusters[index].ToList())
                                {
                                    MarkerDetailsListGroup.Add(cluster);
                                }
                            }
                        }
                        else
                        {
                            // Any other title is taken as an index into MarkersDetailsList;
                            // Int32.Parse throws on a non-numeric title.
                            int index = Int32.Parse(marker.Title);
                            LocationMarkerDetailsModel markerDetails = MarkersDetailsList[index];
                            MarkerDetailsListGroup.Add(markerDetails);
                        }
                    }
                }
            }
            // Distinct uses the model's equality, so an entry reached through both a cluster and
            // its own marker is listed once.
            MarkerDetailsListGroup = MarkerDetailsListGroup.Distinct().ToList();

            // With two or more nearby entries the user chooses from a dialog; otherwise the
            // clicked marker itself decides the action.
            if (MarkerDetailsListGroup.Count > 1)
            {
                ShowClusterPopup();
            }
            else
            {
                if (!e.P0.Title.Equals("Dispatch"))
                {
                    int index = Int32.Parse(e.P0.Title);
                    var marker = MarkersDetailsList[index];
                    GoToTechMapCommand.Execute(new SelectedTechMarker() { TechId = marker.ID, TechName = marker.Name, TimeSpan = marker.TimeSpan });
                }
                else
                {
                    // Clicking the dispatch marker toggles its info window instead of navigating.
                    if (e.P0.IsInfoWindowShown)
                    {
                        e.P0.HideInfoWindow();
                    }
                    else
                    {
                        e.P0.ShowInfoWindow();
                    }
                }
            }
        }

        /// <summary>
        /// Pans to the dispatch marker without changing zoom and opens its info window. It does
        /// nothing when there are no markers or no dispatch entry.
        /// </summary>
        private void zoomToDispatchButton_Click(object sender, EventArgs e)
        {
            if (Markers != null)
            {
                Marker selectedMarker = Markers.FirstOrDefault((x) => x.Title == "Dispatch");

                if (selectedMarker != null)
                {
                    CameraUpdate zoomcam = CameraUpdateFactory.NewLatLng(selectedMarker.Position);
                    Map.AnimateCamera(zoomcam);
                    selectedMarker.ShowInfoWindow();
                }
            }
        }

        private void DrawMarkers()
        {
            if (Map == null)
                return;


            // Clear removes every marker from the map, so the old Marker objects are dropped and
            // the list is rebuilt from scratch.
            Map.Clear();

            Markers = new List<Marker>();

            foreach (var marker in MarkersDetailsList)
            {
                var newMarker = Map.AddMarker(new MarkerOptions().SetPosition(new LatLng(marker.Lat, marker.Lng)));
                switch (marker.Type)
                {
                    case LocationMarkerDetailsModel.TypeEnum.Tech:
                        if (ShowBalloons)
                        {
                            newMarker.SetIcon(Code.MarkerIconFactory.CreateMarkerIcon(marker.Name));
                        }
                        else
                        {
                            newMarker.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.mapmarker));
                        }
                        // The title stores the entry's position in MarkersDetailsList, which click
                        // handling and RedrawMarkers parse back to find the details.
                        newMarker.Title = MarkersDetailsList.IndexOf(marker).ToString();
                        break;
                    case LocationMarkerDetailsModel.TypeEnum.Task:
                        if (ShowBalloons)
                        {
                            newMarker.SetIcon(Code.MarkerIconFactory.CreateMarkerIcon(marker.Name, marker.TimeSpan));
                        }
                        else
                        {
                            newMarker.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.mapmarker));
                        }
                        newMarker.Title = MarkersDetailsList.IndexOf(marker).ToString();
                        // Task markers also keep their time span in the Snippet.
                        newMarker.Snippet = marker.TimeSpan;
                        break;
                    case LocationMarkerDetailsModel.TypeEnum.Dispatch:
                        newMarker.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.mapmarkerd));
                        newMarker.Title = "Dispatch";                        
                        newMarker.ShowInfoWindow();
                        break;
                    default:
                        // Any other type throws, leaving only the markers added before it on the
                        // map.
                        throw new ArgumentOutOfRangeException();
                }
                Markers.Add(newMarker);
            }

            foreach (var cluster in Clusters)
            {
                // A cluster is drawn at its first member's position, so every cluster needs at
                // least one entry.
                var newMarker = Map.AddMarker(new MarkerOptions().SetPosition(new LatLng(cluster[0].Lat, cluster[0].Lng)));
                if (ShowBalloons)
                {
                    newMarker.SetIcon(Code.MarkerIconFactory.CreateClusterIcon(cluster.Count.ToString()));
                }
                else
                {
                    newMarker.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.mapmarker));
                }
                newMarker.Title = "Cluster";
                newMarker.Snippet = Clusters.IndexOf(cluster).ToString();
                Markers.Add(newMarker);
            }

            // After a restart the camera is left where the user had it, and the flag is cleared.
            if (Restarted)
            {
                Restarted = false;
            }
            else
            {
                // Otherwise the camera zooms to level 9 on the dispatch marker, or on the first
                // marker if there is no dispatch; with no markers the camera stays put.
                var selectedMarker = Markers.FirstOrDefault((x) => x.Title == "Dispatch");
                CameraUpdate camera = null;
                if (selectedMarker != null)
                {
                    camera = CameraUpdateFactory.NewLatLngZoom(selectedMarker.Position, 9);
                }
                else if (Markers.Count > 0)
                {
                    camera = CameraUpdateFactory.NewLatLngZoom(Markers[0].Position, 9);
                }
                if (camera != null)
                    Map.AnimateCamera(camera);
            }

        }

        /// <summary>
        /// Redraw balloons
        /// </summary> 
        private void RedrawMarkers()
        {
            // Changes icons on the existing markers instead of rebuilding them, so Titles,
            // Snippets and positions stay as DrawMarkers set them.
            if (Map == null)
                return;

            if (ShowBalloons)
            {
                foreach (var marker in Markers)
                {
                    // The dispatch marker keeps its own icon and has its info window reopened in
                    // both modes.
                    if (marker.Title.Equals("Dispatch"))
                    {
                        marker.ShowInfoWindow();
                    }
                    else if (marker.Title.Equals("Cluster"))
                    {
                        int index;
                        if (Int32.TryParse(marker.Snippet, out index))
                            marker.SetIcon(Code.MarkerIconFactory.CreateClusterIcon(Clusters[index].Count.ToString()));
                    }
                    else
                    {
                        int index = Int32.Parse(marker.Title);
                        var markerDetails = MarkersDetailsList[index];

                        switch (markerDetails.Type)
                        {
                            case LocationMarkerDetailsModel.TypeEnum.Tech:
                                marker.SetIcon(Code.MarkerIconFactory.CreateMarkerIcon(markerDetails.Name));
                                break;
                            case LocationMarkerDetailsModel.TypeEnum.Task:
                                marker.SetIcon(Code.MarkerIconFactory.CreateMarkerIcon(markerDetails.Name, markerDetails.TimeSpan));
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            else
            {
                foreach (var marker in Markers)
                {
                    if (marker.Title.Equals("Dispatch"))
                    {
                        marker.ShowInfoWindow();
                    }
                    else if (marker.Title.Equals("Cluster"))
                    {
                        marker.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.mapmarker));
                    }
                    else
                    {
                        marker.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.mapmarker));
                    }
                }
            }
        }

        /// <summary>
        /// Euclidean distance in pixels. For example, (0,0) and (18,24) are 30 apart, which is not
        /// below the click threshold of 30.
        /// </summary>
        private double Distance(Point A, Point B)
        {
            return Math.Sqrt(Math.Pow(A.X - B.X, 2) + Math.Pow(A.Y - B.Y, 2));
        }


        /// <summary>
        /// Lists tech entries by name and task entries as "name (time span)"; entries of other
        /// types get no row. Selecting a row is handled by popupList_ItemClick.
        /// </summary>
        public void ShowClusterPopup()
        {
            Dialog dialog = new Dialog(View.Context);
            dialog.SetContentView(Resource.Layout.DispatchBoardTechPopup);
            dialog.SetTitle("Multiple Techs Selected");
            dialog.SetCancelable(true);
            ListView list = dialog.FindViewById<ListView>(Resource.Id.techsListViewDiag);

            ArrayAdapter<string> adapter = new ArrayAdapter<string>(View.Context, global::Android.Resource.Layout.SimpleExpandableListItem1);
            foreach (var item in MarkerDetailsListGroup)
            {
                switch (item.Type)
                {
                    case LocationMarkerDetailsModel.TypeEnum.Tech:
                        adapter.Add(item.Name);
                        break;
                    case LocationMarkerDetailsModel.TypeEnum.Task:
                        adapter.Add(item.Name + " (" + item.TimeSpan + ")");
                        break;
                    default:
                        break;
                }
            }


            list.Adapter = adapter;

            list.ItemClick += popupList_ItemClick;

            dialog.Show();

        }

        private void popupList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var position = e.Position;
            // The row position is used directly as an index into MarkerDetailsListGroup, which
            // assumes every entry produced a row.
            var marker = MarkerDetailsListGroup[position];
            GoToTechMapCommand.Execute(new SelectedTechMarker() { TechId = marker.ID, TechName = marker.Name, TimeSpan = marker.TimeSpan });
        }

        public void ShowMenuPopup()
        {
            View v = Activity.FindViewById<ImageButton>(Resource.Id.mapSettings);
            // The menu is anchored to the map settings button, and its check marks are preset from
            // the current traffic, balloon and map type state.
            PopupMenu menu = new PopupMenu(View.Context, v);

            menu.MenuItemClick += PopUp_MenuItemClick;

            menu.Inflate(Resource.Menu.MapLayersMenu);
            menu.Menu.FindItem(Resource.Id.trafficLayer).SetChecked(Map.TrafficEnabled);
            menu.Menu.FindItem(Resource.Id.balloonsLayer).SetChecked(ShowBalloons);

            switch (Map.MapType)
            {
                case GoogleMap.MapTypeNormal:
                    menu.Menu.FindItem(Resource.Id.defaultMapType).SetChecked(true);
                    break;
                case GoogleMap.MapTypeSatellite:
                    menu.Menu.FindItem(Resource.Id.satMapType).SetChecked(true);
                    break;
                // The terrainMapType item stands for MapTypeHybrid, both here and in
                // PopUp_MenuItemClick.
                case GoogleMap.MapTypeHybrid:
                    menu.Menu.FindItem(Resource.Id.terrainMapType).SetChecked(true);
                    break;
            }

            menu.Show();
        }

        /// <summary>
        /// Traffic and balloons flip their current state and update the check mark. Assigning
        /// ShowBalloons runs RedrawMarkers through its setter. The three map type items set the
        /// matching type.
        /// </summary>
        private void PopUp_MenuItemClick(object sender, PopupMenu.MenuItemClickEventArgs e)
        {
            switch (e.Item.ItemId)
            {
                case Resource.Id.trafficLayer:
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
                case Resource.Id.balloonsLayer:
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
                case Resource.Id.defaultMapType:
                    e.Item.SetChecked(true);
                    Map.MapType = GoogleMap.MapTypeNormal;
                    break;
                case Resource.Id.satMapType:
                    e.Item.SetChecked(true);
                    Map.MapType = GoogleMap.MapTypeSatellite;
                    break;
                case Resource.Id.terrainMapType:
                    e.Item.SetChecked(true);
                    Map.MapType = GoogleMap.MapTypeHybrid;
                    break;
                default:
                    break;
            }

        }
    }
}
