/*
 * A doctor specialization, made of an id and a display name.
 */
namespace Garviza.Api
{
    public class SpecializationDTO
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
