/*
 * Item part for a doctor's schedule and an optional slot id.
 */
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    public class ScheduleItemPart
    {

        public ScheduleItemPart(DoctorScheduleShortDTO dto, SlotIdDTO slotIdDTO = null)
        {
            ScheduleDTO = dto;
            SlotIdDTO = slotIdDTO;
        }

        public DoctorScheduleShortDTO ScheduleDTO { get; }
        /// <summary>
        /// Settable, unlike ScheduleDTO, so a slot can be attached after construction.
        /// </summary>
        public SlotIdDTO SlotIdDTO { get; set;  }
    }
}
