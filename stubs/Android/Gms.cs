// Stand-in for Google Play services (Android.Gms.Common, the M4b maps as plain data that record markers and camera), Plugin.Permissions, Android.Media and namespaces the app only imports.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Google.Android.M4b.Maps.Model;

namespace Android.Gms.Common
{
	public class ConnectionResult : Java.Lang.Object
	{
		public const int Success = 0;
		public const int ServiceMissing = 1;
		public const int ServiceVersionUpdateRequired = 2;
		public const int ServiceDisabled = 3;
		public const int SignInRequired = 4;
		public const int ServiceInvalid = 9;
	}

	// Play services are present.
	public class GoogleApiAvailability : Java.Lang.Object
	{
		public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();
		public virtual int IsGooglePlayServicesAvailable(Context context) { return ConnectionResult.Success; }
	}

	public static class GooglePlayServicesUtil
	{
		public static int IsGooglePlayServicesAvailable(Context context) { return ConnectionResult.Success; }
	}
}

namespace Android.Gms.Maps { static class NamespacePlaceholder { } }
namespace Android.Gms.Maps.Model { static class NamespacePlaceholder { } }
namespace Android.App.Admin { static class NamespacePlaceholder { } }
namespace Android.Locations { static class NamespacePlaceholder { } }
namespace Android.Text.Format { static class NamespacePlaceholder { } }

namespace Google.Android.M4b.Maps
{
	public sealed class CameraUpdate : Java.Lang.Object
	{
		internal CameraUpdate(LatLng target, LatLngBounds bounds, float? zoom) { Target = target; Bounds = bounds; Zoom = zoom; }
		internal LatLng Target { get; }
		internal LatLngBounds Bounds { get; }
		internal float? Zoom { get; }
	}

	public static class CameraUpdateFactory
	{
		public static CameraUpdate NewLatLng(LatLng latLng) { return new CameraUpdate(latLng, null, null); }
		public static CameraUpdate NewLatLngZoom(LatLng latLng, float zoom) { return new CameraUpdate(latLng, null, zoom); }
		/// <summary>
		/// The padding is ignored and the zoom is left as it was in this stub; Android picks a zoom
		/// that fits the bounds inside the padding. MoveCamera aims at the midpoint of the corners,
		/// so southwest (10, 20) and northeast (30, 40) give the target (20, 30).
		/// </summary>
		public static CameraUpdate NewLatLngBounds(LatLngBounds bounds, int padding) { return new CameraUpdate(null, bounds, null); }
	}

	public sealed class UiSettings : Java.Lang.Object
	{
		public bool MyLocationButtonEnabled { get; set; } = true;
		public bool ZoomControlsEnabled { get; set; } = true;
		public bool AllGesturesEnabled { get; private set; } = true;
		public void SetAllGesturesEnabled(bool enabled) { AllGesturesEnabled = enabled; }
	}

	// Screen points are degrees scaled by 1000 (no projection is drawn).
	public sealed class Projection : Java.Lang.Object
	{
		public Point ToScreenLocation(LatLng location) { return new Point((int) (location.Longitude * 1000), (int) (-location.Latitude * 1000)); }
	}

	// Keeps the markers, lines, camera and settings; nothing is drawn.
	public sealed class GoogleMap : Java.Lang.Object
	{
		public const int MapTypeNormal = 1;
		public const int MapTypeSatellite = 2;
		public const int MapTypeHybrid = 4;

		internal GoogleMap() { }

		public readonly List<Marker> Markers = new List<Marker>();
		public readonly List<Polyline> Polylines = new List<Polyline>();

		public LatLng CameraTarget { get; private set; }
		public float CameraZoom { get; private set; }
		public bool BuildingsEnabled { get; set; }
		public bool TrafficEnabled { get; set; }
		public int MapType { get; set; } = MapTypeNormal;
		public UiSettings UiSettings { get; } = new UiSettings();
		public Projection Projection { get; } = new Projection();

		public event EventHandler<MarkerClickEventArgs> MarkerClick;

		public Marker AddMarker(MarkerOptions options)
		{
			var m = new Marker(options);
			Markers.Add(m);
			return m;
		}

		public Polyline AddPolyline(PolylineOptions options)
		{
			var p = new Polyline(options.Points);
			Polylines.Add(p);
			return p;
		}

		public void Clear()
		{
			Markers.Clear();
			Polylines.Clear();
		}

		public void MoveCamera(CameraUpdate update)
		{
			var b = update.Bounds;
			CameraTarget = update.Target ?? new LatLng((b.Southwest.Latitude + b.Northeast.Latitude) / 2, (b.Southwest.Longitude + b.Northeast.Longitude) / 2);
			CameraZoom = update.Zoom ?? CameraZoom;
		}

		/// <summary>
		/// The camera jumps at once in this stub, while Android moves it over a short animation.
		/// </summary>
		public void AnimateCamera(CameraUpdate update) { MoveCamera(update); }

		// Not Android: a tap on the marker.
		public void Tap(Marker marker) { MarkerClick?.Invoke(this, new MarkerClickEventArgs(marker)); }

		public class MarkerClickEventArgs : EventArgs
		{
			public MarkerClickEventArgs(Marker p0) { P0 = p0; Handled = true; }
			public Marker P0 { get; }
			public bool Handled { get; set; }
		}
	}

	// Its view is an empty frame; its map is there once the view is made (null before).
	public class MapFragment : Fragment
	{
		public MapFragment() { }

		public GoogleMap Map { get; private set; }

		public static MapFragment NewInstance() { return new MapFragment(); }

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			Map = Map ?? new GoogleMap();
			return new FrameLayout(inflater.Context);
		}
	}
}

namespace Google.Android.M4b.Maps.Model
{
	public sealed class LatLng : Java.Lang.Object
	{
		public LatLng(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
		public double Latitude { get; }
		public double Longitude { get; }
	}

	public sealed class LatLngBounds : Java.Lang.Object
	{
		public LatLngBounds(LatLng southwest, LatLng northeast) { Southwest = southwest; Northeast = northeast; }
		public LatLng Southwest { get; }
		public LatLng Northeast { get; }
	}

	public sealed class BitmapDescriptor : Java.Lang.Object
	{
		internal BitmapDescriptor(Bitmap bitmap, int resourceId) { Bitmap = bitmap; ResourceId = resourceId; }
		internal Bitmap Bitmap { get; }
		internal int ResourceId { get; }
	}

	public static class BitmapDescriptorFactory
	{
		public static BitmapDescriptor FromBitmap(Bitmap image) { return new BitmapDescriptor(image, 0); }
		public static BitmapDescriptor FromResource(int resourceId) { return new BitmapDescriptor(null, resourceId); }
	}

	public sealed class MarkerOptions : Java.Lang.Object
	{
		internal LatLng Position { get; private set; }
		internal BitmapDescriptor Icon { get; private set; }

		public MarkerOptions SetPosition(LatLng latlng) { Position = latlng; return this; }
		public MarkerOptions InvokeIcon(BitmapDescriptor icon) { Icon = icon; return this; }
	}

	public sealed class Marker : Java.Lang.Object
	{
		internal Marker(MarkerOptions options) { Position = options.Position; Icon = options.Icon; }

		public LatLng Position { get; set; }
		public string Title { get; set; }
		public string Snippet { get; set; }
		public bool Visible { get; set; } = true;
		public bool IsInfoWindowShown { get; private set; }
		public BitmapDescriptor Icon { get; private set; }

		public void SetIcon(BitmapDescriptor icon) { Icon = icon; }
		public void ShowInfoWindow() { IsInfoWindowShown = true; }
		public void HideInfoWindow() { IsInfoWindowShown = false; }
	}

	public sealed class PolylineOptions : Java.Lang.Object
	{
		internal readonly List<LatLng> Points = new List<LatLng>();

		public PolylineOptions Add(LatLng point) { Points.Add(point); return this; }
		/// <summary>
		/// Color and width are ignored in this stub, while Android draws the line with them; a
		/// Polyline here keeps only its points.
		/// </summary>
		public PolylineOptions InvokeColor(int color) { return this; }
		public PolylineOptions InvokeWidth(float width) { return this; }
	}

	public sealed class Polyline : Java.Lang.Object
	{
		internal Polyline(List<LatLng> points) { Points = points; }
		public IList<LatLng> Points { get; }
	}
}

namespace Plugin.Permissions.Abstractions
{
	public interface IPermissions
	{
	}
}

namespace Plugin.Permissions
{
	// Permissions are granted at once, so there is no result to route.
	public class PermissionsImplementation : Abstractions.IPermissions
	{
		public static PermissionsImplementation Current { get; } = new PermissionsImplementation();

		public void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }
	}
}

namespace Android.Media
{
	public class AudioTrack : Java.Lang.Object
	{
	}
}
