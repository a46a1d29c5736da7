namespace SolmeTix
{
    /// <summary>
    /// A point on the map; NaN coordinates mean an undefined location.
    /// </summary>
    public class Location
    {
        public Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }

        public double Longitude { get; }

        public bool Undefined => double.IsNaN(Latitude) || double.IsNaN(Longitude);
    }
}
