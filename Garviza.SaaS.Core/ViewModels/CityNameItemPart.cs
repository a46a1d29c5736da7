/*
 * Item part that carries a city name.
 */
namespace Garviza.SaaS.Core.ViewModels
{
    public class CityNameItemPart
    {

        public CityNameItemPart(string cityName)
        {
            CityName = cityName;
        }

        public string CityName { get; set; }

    }
}
