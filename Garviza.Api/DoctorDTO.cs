/*
 * A doctor as returned by the booking, district and doctor-request calls, with the position given
 * both as text and as an id.
 */
namespace Garviza.Api
{
    public class DoctorDTO
    {
        public string Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MiddleName { get; set; }
        public string Position { get; set; }
        public string PositionId { get; set; }
    }
}
