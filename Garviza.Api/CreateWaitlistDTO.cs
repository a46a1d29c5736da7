/*
 * Body of the waiting-list booking POST: the clinic, specialization, doctor, contact phone and
 * wished dates.
 */
namespace Garviza.Api
{
    public class CreateWaitlistDTO
    {
        public string ClinicId { get; set; }
        public string SpecializationId { get; set; }
        public string DoctorId { get; set; }
        public string Phone { get; set; }
        public DoctorScheduleDTO ScheduleDate { get; set; }
    }
}
