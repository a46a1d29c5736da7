/*
 * Pairs one clinic with its doctors who provide an examination service.
 */
namespace Garviza.Api
{
    public class AvailableProviderDTO
    {
        public ClinicDTO Clinic { get; set; }
        public DoctorDTO[] Doctors { get; set; }
    }
}
