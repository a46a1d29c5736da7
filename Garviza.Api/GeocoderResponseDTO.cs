namespace Garviza.Api
{
    /// <summary>
    /// Answer of the geocoder; the first found object's position is
    /// featureMember[0].GeoObject.Point.pos, as "longitude latitude".
    /// </summary>
    public class GeocoderResponseDTO
    {
        public GeocoderResultDTO response { get; set; }
    }

    public class GeocoderResultDTO
    {
        public GeoObjectCollectionDTO GeoObjectCollection { get; set; }
    }

    public class GeoObjectCollectionDTO
    {
        public FeatureMemberDTO[] featureMember { get; set; }
    }

    public class FeatureMemberDTO
    {
        public GeoObjectDTO GeoObject { get; set; }
    }

    public class GeoObjectDTO
    {
        public GeoPointDTO Point { get; set; }
    }

    public class GeoPointDTO
    {
        public string pos { get; set; }
    }
}
