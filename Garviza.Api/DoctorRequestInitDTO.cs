namespace Garviza.Api
{
    /// <summary>
    /// Answer to a doctor request: the doctor whose slots are offered next.
    /// </summary>
    public class DoctorRequestInitDTO
    {
        public DoctorDTO Doctor { get; set; }
    }
}
