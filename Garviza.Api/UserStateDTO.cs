namespace Garviza.Api
{
    /// <summary>
    /// Payload of the user status socket event.
    /// </summary>
    public class UserStateDTO
    {
    }
}
