// Stand-in for the third-party Android libraries Garviza.SaaS.Android names: Firebase messaging, Google Maps (a map view whose map keeps its markers), SegmentedGroup and Telerik's chart views.
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Firebase.Messaging
{
    public class RemoteMessage : Java.Lang.Object
    {
        public IDictionary<string, string> Data { get; } = new Dictionary<string, string>();
    }

    /// <summary>
    /// Firebase hands a push's data and a new device token to the app's subclass.
    /// </summary>
    public abstract class FirebaseMessagingService : Android.App.Service
    {
        public override Android.OS.IBinder OnBind(Intent intent)
        {
            return null;
        }

        public virtual void OnMessageReceived(RemoteMessage message)
        {
        }

        public virtual void OnNewToken(string token)
        {
        }
    }
}

namespace Android.Gms.Maps
{
    using Android.Gms.Maps.Model;

    public class MapView : FrameLayout
    {
        public MapView(Context context) : base(context)
        {
        }

        public GoogleMap Map { get; } = new GoogleMap();
    }

    /// <summary>
    /// Keeps the markers added to it until Clear.
    /// </summary>
    public class GoogleMap : Java.Lang.Object
    {
        public List<Marker> Markers { get; } = new List<Marker>();

        public Marker AddMarker(MarkerOptions options)
        {
            // Options without a position give a marker whose position is null, where Google Maps
            // throws; only the position of the options is kept.
            var marker = new Marker(options.Position);
            Markers.Add(marker);
            return marker;
        }

        public void Clear()
        {
            Markers.Clear();
        }
    }
}

namespace Android.Gms.Maps.Model
{
    public class LatLng : Java.Lang.Object
    {
        public LatLng(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }

        public double Longitude { get; }
    }

    public class MarkerOptions : Java.Lang.Object
    {
        internal LatLng Position { get; private set; }

        public MarkerOptions SetPosition(LatLng position)
        {
            Position = position;
            return this;
        }
    }

    public class BitmapDescriptor : Java.Lang.Object
    {
        internal BitmapDescriptor(int resourceId)
        {
            ResourceId = resourceId;
        }

        public int ResourceId { get; }
    }

    public static class BitmapDescriptorFactory
    {
        public static BitmapDescriptor FromResource(int resourceId)
        {
            // Works at any time, unlike Google Maps, which throws until the maps library is
            // initialized.
            return new BitmapDescriptor(resourceId);
        }
    }

    public class Marker : Java.Lang.Object
    {
        internal Marker(LatLng position)
        {
            Position = position;
        }

        public LatLng Position { get; }

        public BitmapDescriptor Icon { get; private set; }

        public void SetIcon(BitmapDescriptor icon)
        {
            Icon = icon;
        }
    }
}

namespace Info.Hoang8f.Android.Segmented
{
    public class SegmentedGroup : RadioGroup
    {
        public SegmentedGroup(Context context) : base(context)
        {
        }

        public int TintColor { get; private set; }

        public void SetTintColor(int tintColor)
        {
            // The colour is only stored; no button is recoloured.
            TintColor = tintColor;
        }
    }
}

namespace Com.Telerik.Widget.Chart.Visualization.CartesianChart
{
    public class RadCartesianChartView : View
    {
        public RadCartesianChartView(Context context) : base(context)
        {
        }
    }
}

namespace Com.Telerik.Widget.Primitives.Legend
{
    public class RadLegendView : View
    {
        public RadLegendView(Context context) : base(context)
        {
        }
    }
}
