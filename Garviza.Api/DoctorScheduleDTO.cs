using System;

namespace Garviza.Api
{
    /// <summary>
    /// Wished dates of a waiting-list entry: the app sends the *Value times, the server returns
    /// StartTime and EndTime as text.
    /// </summary>
    public class DoctorScheduleDTO
    {
        public Weekdays[] Weekdays { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public DateTime? StartTimeValue { get; set; }
        public DateTime? EndTimeValue { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
    }
}
