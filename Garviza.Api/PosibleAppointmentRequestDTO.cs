namespace Garviza.Api
{
    /// <summary>
    /// A request for a doctor at home: who asks, for whom, where and why.
    /// </summary>
    public class PosibleAppointmentRequestDTO
    {
        public ApplicantDTO Applicant { get; set; }
        public PatientDTO Patient { get; set; }
        public AddressDTO Address { get; set; }
        public string Reason { get; set; }
    }
}
