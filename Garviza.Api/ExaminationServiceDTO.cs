namespace Garviza.Api
{
    /// <summary>
    /// A service of a medical examination and the clinics and doctors that provide it.
    /// </summary>
    public class ExaminationServiceDTO
    {
        public ServiceDTO Service { get; set; }
        public bool Required { get; set; }
        public AvailableProviderDTO[] AvailableProviders { get; set; }
    }

    public class ServiceDTO
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
