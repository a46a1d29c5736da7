using System;

namespace Garviza.Api
{
    /// <summary>
    /// A free slot; Id is the schedule id, or the slot id for a doctor request.
    /// </summary>
    public class DoctorScheduleShortDTO
    {
        public string Id { get; set; }
        public DateTime ScheduleDate { get; set; }
    }
}
