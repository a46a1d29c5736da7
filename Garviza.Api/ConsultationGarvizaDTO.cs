namespace Garviza.Api
{
    /// <summary>
    /// A telemedicine consultation offered by a clinic; Price is display text.
    /// </summary>
    public class ConsultationGarvizaDTO
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Price { get; set; }
    }
}
