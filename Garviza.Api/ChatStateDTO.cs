/*
 * Payload of the chat:status-updated socket event: one chat and its status.
 */
namespace Garviza.Api
{
    public class ChatStateDTO
    {
        public string Id { get; set; }
        public ChatStatus Status { get; set; }
    }
}
