// Stand-in for Google Play services maps (Android.Gms.Maps, Android.Gms.Maps.Model): map fragments
// whose view is a MapView, and a GoogleMap that keeps its markers and the bounds its camera shows,
// raises CameraChange once laid out and after each camera move, and InfoWindowClick when the device
// clicks a marker's info window. Written from this app's calls; not the library's code.
using System;
using System.Collections.Generic;
using System.Globalization;
using Android.Content;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.Gms.Maps
{
    public class MapView : FrameLayout
    {
        public MapView(Context context)
            : base(context)
        {
        }

        public GoogleMap Map { get; internal set; }
    }

    public class SupportMapFragment : Android.Support.V4.App.Fragment
    {
        private readonly GoogleMap _map = new GoogleMap();

        public GoogleMap Map
        {
            get { return _map; }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return new MapView(Activity) { Map = _map };
        }

        public override void OnResume()
        {
            base.OnResume();
            _map.LayOut(View);
        }
    }

    /// <summary>The same as SupportMapFragment: the stand-in's support fragments are Android.App fragments too.</summary>
    public class MapFragment : SupportMapFragment
    {
    }

    public class UiSettings
    {
        public bool MyLocationButtonEnabled { get; set; }

        public bool ZoomControlsEnabled { get; set; }
    }

    public class GoogleMap
    {
        private readonly List<Marker> _markers = new List<Marker>();
        private bool _laidOut;

        public class CameraChangeEventArgs : EventArgs
        {
        }

        public class InfoWindowClickEventArgs : EventArgs
        {
            public InfoWindowClickEventArgs(Marker marker)
            {
                Marker = marker;
            }

            public Marker Marker { get; private set; }
        }

        public event EventHandler<CameraChangeEventArgs> CameraChange;

        public event EventHandler<InfoWindowClickEventArgs> InfoWindowClick;

        public bool MyLocationEnabled { get; set; }

        public UiSettings UiSettings { get; } = new UiSettings();

        public IReadOnlyList<Marker> Markers
        {
            get { return _markers; }
        }

        public LatLngBounds CameraBounds { get; private set; }

        public int CameraPadding { get; private set; }

        public Marker AddMarker(MarkerOptions options)
        {
            var marker = new Marker(this, options);
            _markers.Add(marker);
            return marker;
        }

        internal void Remove(Marker marker)
        {
            _markers.Remove(marker);
        }

        public void MoveCamera(CameraUpdate update)
        {
            CameraBounds = update.Bounds;
            CameraPadding = update.Padding;
            OnCameraChange();
        }

        public void AnimateCamera(CameraUpdate update)
        {
            // The camera jumps to the new bounds at once, unlike the library, which animates the
            // move over time.
            MoveCamera(update);
        }

        public void ClickInfoWindow(Marker marker)
        {
            if (InfoWindowClick != null)
                InfoWindowClick(this, new InfoWindowClickEventArgs(marker));
        }

        internal void LayOut(View view)
        {
            if (_laidOut)
                return;
            _laidOut = true;
            view.Post(OnCameraChange);
        }

        private void OnCameraChange()
        {
            if (CameraChange != null)
                CameraChange(this, new CameraChangeEventArgs());
        }
    }

    public class CameraUpdate
    {
        internal CameraUpdate(LatLngBounds bounds, int padding)
        {
            Bounds = bounds;
            Padding = padding;
        }

        public LatLngBounds Bounds { get; private set; }

        public int Padding { get; private set; }
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewLatLngBounds(LatLngBounds bounds, int padding)
        {
            return new CameraUpdate(bounds, padding);
        }
    }
}

namespace Android.Gms.Maps.Model
{
    public class LatLng
    {
        public LatLng(double latitude, double longitude)
        {
            // Both values are stored as given, while the library clamps latitude to -90..90 and
            // wraps longitude into -180..180.
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; private set; }

        public double Longitude { get; private set; }

        public override string ToString()
        {
            // Gives bare "latitude,longitude" in invariant culture, unlike the library's labelled
            // text form.
            return string.Format(CultureInfo.InvariantCulture, "{0},{1}", Latitude, Longitude);
        }
    }

    public class LatLngBounds
    {
        public LatLngBounds(LatLng southwest, LatLng northeast)
        {
            Southwest = southwest;
            Northeast = northeast;
        }

        public LatLng Southwest { get; private set; }

        public LatLng Northeast { get; private set; }

        public override string ToString()
        {
            return Southwest + " to " + Northeast;
        }

        public class Builder
        {
            private readonly List<LatLng> _points = new List<LatLng>();

            public Builder Include(LatLng point)
            {
                _points.Add(point);
                return this;
            }

            public LatLngBounds Build()
            {
                if (_points.Count == 0)
                    throw new InvalidOperationException("no included points");
                double south = 90, west = 180, north = -90, east = -180;
                foreach (var p in _points)
                {
                    south = Math.Min(south, p.Latitude);
                    north = Math.Max(north, p.Latitude);
                    // Longitudes are a plain minimum and maximum, so points either side of the
                    // 180° line give bounds spanning the long way round the globe, while the
                    // library picks the narrower span across that line.
                    west = Math.Min(west, p.Longitude);
                    east = Math.Max(east, p.Longitude);
                }
                return new LatLngBounds(new LatLng(south, west), new LatLng(north, east));
            }
        }
    }

    public class BitmapDescriptor
    {
    }

    public static class BitmapDescriptorFactory
    {
        public static BitmapDescriptor FromResource(int resourceId)
        {
            // The resource id is ignored and every call gives an empty descriptor, while the
            // library gives one for that image.
            return new BitmapDescriptor();
        }
    }

    public class MarkerOptions
    {
        public LatLng Position { get; private set; }
        public string Title { get; private set; }
        public string Snippet { get; private set; }
        public bool IsVisible { get; private set; } = true;

        public MarkerOptions SetPosition(LatLng position)
        {
            Position = position;
            return this;
        }

        public MarkerOptions SetTitle(string title)
        {
            Title = title;
            return this;
        }

        public MarkerOptions SetSnippet(string snippet)
        {
            Snippet = snippet;
            return this;
        }

        public MarkerOptions InvokeIcon(BitmapDescriptor icon)
        {
            // The icon is dropped, so markers here keep no icon.
            return this;
        }

        public MarkerOptions Visible(bool visible)
        {
            IsVisible = visible;
            return this;
        }
    }

    public class Marker
    {
        private static int _nextId;
        private readonly GoogleMap _map;

        internal Marker(GoogleMap map, MarkerOptions options)
        {
            _map = map;
            Id = "m" + _nextId++;
            Position = options.Position;
            Title = options.Title;
            Snippet = options.Snippet;
            Visible = options.IsVisible;
        }

        public string Id { get; private set; }

        public LatLng Position { get; set; }

        public string Title { get; private set; }

        public string Snippet { get; private set; }

        public bool Visible { get; set; }

        public void Remove()
        {
            _map.Remove(this);
        }
    }
}
