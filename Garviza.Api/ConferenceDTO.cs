namespace Garviza.Api
{
    /// <summary>
    /// Payload of the conference socket event: the state the consultation moved to.
    /// </summary>
    public class ConferenceDTO
    {
        public ConsultationStatus Conference { get; set; }
    }
}
