/*
 * Holds one medical service as the booking and service calls return it, with its kind, status,
 * payment, patient, doctor, clinic and timing.
 */
using System;

namespace Garviza.Api
{
    /// <summary>
    /// A booked service; a waiting-list entry carries Schedule instead of ScheduleDate.
    /// </summary>
    public class MedServiceDTO
    {
        public string Id { get; set; }
        public MedServiceType Type { get; set; }
        public MedServiceStatus Status { get; set; }
        public PayMethodType PayMethod { get; set; }
        public PatientShortDTO Patient { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedDate { get; set; }
        public DateTime? LastUpdateDate { get; set; }
        public DoctorDTO Doctor { get; set; }
        public ClinicDTO Clinic { get; set; }
        public DateTime? ScheduleDate { get; set; }
        public string Address { get; set; }
        public string Reason { get; set; }
        public string Subname { get; set; }
        public DoctorScheduleDTO Schedule { get; set; }
        /// <summary>
        /// This is a plain int, so it reads 0 when the server sends no position.
        /// </summary>
        public int PositionInQueue { get; set; }
        public string InstanceId { get; set; }
    }
}
