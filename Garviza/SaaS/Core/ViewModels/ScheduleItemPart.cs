/*
 * Pairs a short doctor schedule DTO, fixed at construction, with a slot ID that can still be set
 * afterward.
 */
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    public class ScheduleItemPart
    {
        public DoctorScheduleShortDTO ScheduleDTO { get; }

        /// <summary>
        /// This stays null unless it is passed to the constructor or assigned later.
        /// </summary>
        public SlotIdDTO SlotIdDTO { get; set; } 

        public ScheduleItemPart(DoctorScheduleShortDTO dto, SlotIdDTO slotIdDTO = null)
        {
            ScheduleDTO = dto;
            SlotIdDTO = slotIdDTO;
        }
    }
}
