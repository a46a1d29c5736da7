/*
 * Sends one file attachment as a chat message and builds its on-screen placeholder. The chat
 * framework calls it through the ISendingContent contract: CreateItemVMs for the local items, Send
 * to upload, then UpdateSendedVMs to attach server ids. The file's extension decides which kind of
 * item is shown.
 */
using SolmeTix.Chat;
using SolmeTix.Extended.Core;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    public class AttachmentContent : ISendingContent<ChatPageVM, ChatMessageDTO>
    {
        readonly AttachmentInfo _file;

        public AttachmentContent(AttachmentInfo file)
        {
            _file = file;
        }

        /// <summary>
        /// The hash uses only the file name and no text, so two attachments with the same file name
        /// hash alike.
        /// </summary>
        public int GetContentHashCode()
          => ChatMessagesHelper.GetMessageHashCode(null, new[] { _file.FileName });

        public Task<ChatMessageDTO> Send(CancellationToken token, ChatPageVM chatVM)
         => CoreContext.Api.SendAttachment(token, chatVM.ChatId, _file, new[] { chatVM.InstanceId });

        /// <summary>
        /// This is a lazy iterator: nothing runs until it is enumerated, and each branch yields
        /// exactly one item.
        /// </summary>
        public IEnumerable<IChatMessageItemVM> CreateItemVMs(CancellationToken token, ChatPageVM chatVM)
        {
            var userId = CoreContext.SessionService.Data?.Id;

            switch (AttachmentHelper.GetCategory(AttachmentHelper.GetExtension(_file.FileName)))
            {
                // Images get a preview filled from the local file bytes, so it shows before the
                // upload finishes.
                case AttachmentCategory.Image:

					var imageVM = new ImageItemVM().WithPart(new ChatMessageItemPart(token, chatVM.ChatId, userId));
					imageVM.Image.Data = _file.Data;

					yield return imageVM;

					yield break;

                case AttachmentCategory.Video:
                case AttachmentCategory.Document:

					yield return new AttachmentItemVM().WithPart(new ChatMessageItemPart(token, chatVM.ChatId, userId));

					yield break;
            }

			// Extensions in no handled category fall out of the switch and get a plain message
			// item.
			yield return new MessageItemVM().WithPart(new ChatMessageItemPart(token, chatVM.ChatId, CoreContext.SessionService.Data?.Id));
        }

        /// <summary>
        /// Once the server replies, each item gets the message id and the first attachment's id;
        /// that id is null when Attachments is null or empty.
        /// </summary>
        public void UpdateSendedVMs(ChatMessageDTO message, IEnumerable<IChatMessageItemVM> itemVMs, ChatPageVM chatVM)
         => itemVMs.Foreach(x => x.UpdatePart<ChatMessageItemPart>(part =>
            {
                part.MessageLOM.SetId(message.Id);
                part.AttachmentLOM.SetId(message.Attachments?.FirstOrDefault()?.Id);
            }));
    }
}
