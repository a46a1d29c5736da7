/*
 * A clinic as returned by the directory and booking calls, and as nested in the district and
 * provider answers, with its map point given as latitude and longitude.
 */
namespace Garviza.Api
{
    public class ClinicDTO
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string Phone { get; set; }
        public string Mcod { get; set; }
        public CoordinatesDTO Coordinates { get; set; }
    }

    public class CoordinatesDTO
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}
