/*
 * A region's name with the names of the cities in it.
 */
namespace Garviza.Api
{
    public class RegionDTO
    {
        public string Name { get; set; }
        public string[] Cities { get; set; }
    }
}
