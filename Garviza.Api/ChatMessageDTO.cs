/*
 * One chat message, as sent and received through GarvizaApi and the message:created socket event.
 * It may carry attachments, forwarded messages, a consultation link, a conference URL and a bot
 * form.
 */
using System;

namespace Garviza.Api
{
    public class ChatMessageDTO
    {
        public string Id { get; set; }
        public string Message { get; set; }
        public string CreatedBy { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime LastUpdatedDate { get; set; }
        public AttachmentDTO[] Attachments { get; set; }
        /// <summary>
        /// Nested messages of the same shape, so a forwarded message can hold its own attachments
        /// and forwards.
        /// </summary>
        public ChatMessageDTO[] Forwarded { get; set; }
        public MessageConsultationDTO Consultation { get; set; }
        public string ConfUrl { get; set; }
        public Form Form { get; set; }
    }

    /// <summary>
    /// The consultation a message announces; MobileUrl is the address the app joins.
    /// </summary>
    public class MessageConsultationDTO
    {
        public string Id { get; set; }
        public string MobileUrl { get; set; }
    }
}
