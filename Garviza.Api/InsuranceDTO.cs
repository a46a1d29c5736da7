/*
 * An insurance option, made of an id and a display name.
 */
namespace Garviza.Api
{
    public class InsuranceDTO
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
