/*
 * Carries the text of one chat message being sent.
 */
namespace Garviza.Api
{
    public class SendMessageDTO
    {
        public string Message { get; set; }
    }
}
