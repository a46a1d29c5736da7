/*
 * Item part for one chat message: chat, author, creation time, cancellation token and lazy models
 * for the message and its attachment.
 */
using System;
using System.Threading;
using SolmeTix.LazyProvider;

namespace Garviza.SaaS.Core.ViewModels
{
    public class ChatMessageItemPart
    {
        /// <summary>
        /// The lazy model properties are initialised before this body runs, so SetId can be called
        /// on them here.
        /// </summary>
        public ChatMessageItemPart(CancellationToken token, string chatId, string createdById, DateTime? createdDate = null, string messageId = null, string attachmentId = null)
        {
            CancellationToken = token;
            ChatId = chatId;
            CreatedById = createdById;

            // With no date given, CreatedDate keeps the UTC time at which this part was
            // constructed.
            if (createdDate.HasValue)
                CreatedDate = createdDate.Value;

            // The lazy models start with a null id, and an id is set only when one is passed.
            if (messageId != null)
                MessageLOM.SetId(messageId);

            if (attachmentId != null)
                AttachmentLOM.SetId(attachmentId);
        }

        public DateTime CreatedDate { get; set; } = DateTime.UtcNow;
        public CancellationToken CancellationToken { get; }
        public string ChatId { get; }
        public string CreatedById { get; }


        public LazyObjectModel<ChatMessageLOM> MessageLOM { get; } = new LazyObjectModel<ChatMessageLOM>(null);
        public LazyObjectModel<AttachmentLOM> AttachmentLOM { get; } = new LazyObjectModel<AttachmentLOM>(null);
    }
}
