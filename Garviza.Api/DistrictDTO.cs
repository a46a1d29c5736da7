/*
 * One district of a clinic: its number, its type and its doctors.
 */
namespace Garviza.Api
{
    public class DistrictDTO
    {
        public string Number { get; set; }
        public string Type { get; set; }
        public DoctorDTO[] Doctors { get; set; }
    }
}
