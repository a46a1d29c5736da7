/*
 * Carries the slot identifier used to create an appointment.
 */
using SolmeTix;

namespace Garviza.Api
{
    public class CreateAppointmentDTO
    {
        public string SlotId { get; set; }
    }
}
