/*
 * Wraps the id of a chosen schedule slot for PostDoctorRequest.
 */
namespace Garviza.Api
{
    public class SlotIdDTO
    {
        public string SlotId { get; set; }
    }
}
