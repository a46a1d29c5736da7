/*
 * Holds the state of a map view: its pins, center, zoom, user-tracking mode and pin filter, plus
 * callbacks for item, pin and map clicks. Each setter announces the change by property name.
 */
using System;
using System.Collections.Generic;

namespace SolmeTix.Maps.Core
{
    /// <summary>
    /// A map with pins: the view shows the items of DataSource that pass Filter.
    /// </summary>
    public class MapFrame<T> : Frame where T : IMapPinFrame
    {
        private IList<T> _dataSource;
        private Location _center;
        private int _zoomLevel;
        private UserTrackingMode _userTrackingMode;
        private Func<T, bool> _filter;

        public IList<T> DataSource
        {
            get { return _dataSource; }
            // Only assigning a new list is announced; adding or removing items in the current list
            // raises nothing here.
            set { _dataSource = value; FirePropertyChanged(nameof(DataSource)); }
        }

        public Location Center
        {
            get { return _center; }
            // These setters announce even when the value is unchanged.
            set { _center = value; FirePropertyChanged(nameof(Center)); }
        }

        public int ZoomLevel
        {
            get { return _zoomLevel; }
            set { _zoomLevel = value; FirePropertyChanged(nameof(ZoomLevel)); }
        }

        public UserTrackingMode UserTrackingMode
        {
            get { return _userTrackingMode; }
            set { _userTrackingMode = value; FirePropertyChanged(nameof(UserTrackingMode)); }
        }

        public Func<T, bool> Filter
        {
            get { return _filter; }
            set { _filter = value; FirePropertyChanged(nameof(Filter)); }
        }

        public Action<T> ItemClick { get; set; }

        public Action<T> MapPinClick { get; set; }

        public Action<Location> MapClick { get; set; }

        /// <summary>
        /// Tells the view to apply Filter again.
        /// </summary>
        public void Refilter()
        {
            // Announces Filter without a new delegate, for when the same filter would now give a
            // different result.
            FirePropertyChanged(nameof(Filter));
        }
    }
}
