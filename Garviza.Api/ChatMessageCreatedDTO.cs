/*
 * Payload of the message:created socket event: the chat id and the new message.
 */
namespace Garviza.Api
{
    public class ChatMessageCreatedDTO
    {
        public string ChatId { get; set; }
        public ChatMessageDTO Body { get; set; }
    }
}
