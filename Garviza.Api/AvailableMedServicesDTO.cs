namespace Garviza.Api
{
    /// <summary>
    /// A service the user can book in the region, with the pay methods it accepts.
    /// </summary>
    public class AvailableMedServicesDTO
    {
        public string Name { get; set; }
        public MedServiceType Type { get; set; }
        public PayMethodDTO[] PayMethods { get; set; }
    }

    public class PayMethodDTO
    {
        public PayMethodType Method { get; set; }
    }
}
