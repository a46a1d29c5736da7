/*
 * A doctor position offered for the waiting list, given by id and name.
 */
namespace Garviza.Api
{
    public class DoctorPositionDTO
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
