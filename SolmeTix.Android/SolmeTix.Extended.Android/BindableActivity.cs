using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Runtime;
using Android.Views;
using SolmeTix.Extended.Core;
using SolmeTix.Maps.Core;

namespace SolmeTix.Extended.Android
{
    /// <summary>
    /// An activity that shows the page view model the navigation manager started it for; the
    /// manager binds the page when it shows it and finishes the activity when the page closes.
    /// </summary>
    public abstract class BindableActivity : Activity
    {
        protected BindableActivity()
        {
        }

        protected BindableActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public ExtendedPageVM ViewModel { get; private set; }

        /// <summary>
        /// Adds to the content a view bound to each embedded page that has a fragment of its type,
        /// and a map of each map frame.
        /// </summary>
        private void ShowParts()
        {
            var content = FindViewById<ViewGroup>(global::Android.Resource.Id.Content);
            foreach (var property in ViewModel.GetType().GetProperties())
            {
                if (property.PropertyType == typeof(ListFrame<ExtendedPageVM>))
                {
                    foreach (var page in ((ListFrame<ExtendedPageVM>)property.GetValue(ViewModel)).DataSource)
                    {
                        var type = AndroidNavigationManager.FindViewType(typeof(BindableFragment<>), page.GetType());
                        if (type == null)
                            continue;
                        var fragment = (BindableFragment)Activator.CreateInstance(type);
                        fragment.ViewModel = page;
                        var view = fragment.OnCreateView(LayoutInflater.From(this), content, null);
                        content.AddView(view);
                        FrameBinder.Bind(page, view);
                    }
                }
                else if (property.PropertyType.IsGenericType && property.PropertyType.GetGenericTypeDefinition() == typeof(MapFrame<>))
                {
                    var map = new MapView(this);
                    content.AddView(map);
                    ShowPins((dynamic)property.GetValue(ViewModel), map.Map);
                }
            }
        }

        /// <summary>
        /// Shows each pin that passes the filter as a marker bound to it, again when the pins or
        /// the filter change.
        /// </summary>
        private static void ShowPins<T>(MapFrame<T> frame, GoogleMap map) where T : IMapPinFrame
        {
            var shown = new List<T>();
            void Show()
            {
                shown.ForEach(x => FrameBinder.Unbind(x));
                map.Clear();
                shown = frame.DataSource?.Where(x => frame.Filter?.Invoke(x) != false).ToList() ?? new List<T>();
                foreach (var pin in shown)
                    FrameBinder.Bind(pin, map.AddMarker(new MarkerOptions().SetPosition(new LatLng(pin.Location.Latitude, pin.Location.Longitude))));
            }
            Show();
            frame.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(frame.DataSource) || e.PropertyName == nameof(frame.Filter))
                    Show();
            };
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            ViewModel = Service<AndroidNavigationManager>.GetInstance().Attach(this);
            // The page closed before its activity came up.
            if (ViewModel == null)
                Finish();
            else
            {
                FrameBinder.Bind(ViewModel, this);
                ShowParts();
            }
        }

        /// <summary>
        /// The page handles the Back key, or else its navigation goes back.
        /// </summary>
        public override void OnBackPressed()
        {
            if (!ViewModel.HandleBackPressed())
                ViewModel.NavigationManager.GoBack();
        }
    }

    /// <summary>
    /// The activity of pages of type T.
    /// </summary>
    public abstract class BindableActivity<T> : BindableActivity where T : ExtendedPageVM
    {
        protected BindableActivity()
        {
        }

        protected BindableActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    /// <summary>
    /// Shows a page that has no activity of its own.
    /// </summary>
    [Activity]
    public class PageActivity : BindableActivity
    {
    }
}
