namespace Garviza.Api
{
    /// <summary>
    /// NONE is 0: no consultation is going on, or it has ended.
    /// </summary>
    public enum ConsultationStatus
    {
        NONE,
        Scheduled,
        Active,
        PAUSED
    }
}
