namespace Garviza.Api
{
    /// <summary>
    /// The districts of one clinic that serve the searched address.
    /// </summary>
    public class ClinicDistrictsDTO
    {
        public ClinicDTO Clinic { get; set; }
        public DistrictDTO[] Districts { get; set; }
    }
}
