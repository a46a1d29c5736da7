using System;

namespace Garviza.Api
{
    /// <summary>
    /// A service rendered to the user and what it cost.
    /// </summary>
    public class ServiceCostDTO
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public DateTime ScheduleDate { get; set; }
        public decimal Cost { get; set; }
    }
}
