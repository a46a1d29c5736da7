/*
 * Fills a file-attachment chat item from its message's first attachment and downloads that file
 * when the item is clicked. Bind wires the click and then tracks the message. Each update looks up
 * the attachment object in the lazy provider by ID and shows its filename, its length and a
 * category derived from the file extension. A click rebuilds the download URL from the base URL,
 * the chat ID and the attachment ID. It passes the session token, marshalled to a string, as the
 * cookie.
 */
using System.Linq;
using SolmeTix;
using SolmeTix.Chat;
using SolmeTix.LazyProvider;

namespace Garviza.SaaS.Core.ViewModels.Controllers
{
    public class ChatMessageAttachmentsUpdateController : PartController<AttachmentItemVM, ChatMessageItemPart>
    {
        protected override void Bind()
        {
            Frame.ClickCommand.Execute = OnClick;
            Part.MessageLOM.TrackLazyObject(this, Updated);
        }

        private void Updated(ChatMessageLOM messageLOM)
        {
            if (messageLOM == null)
                return;

            // Only the first attachment is used; a null or empty list leaves the frame unchanged.
            var attachmentID = messageLOM.Attachments?.FirstOrDefault();
            if (attachmentID == null)
                return;

            var attachmentLOM = CoreContext.LazyProvider.GetObject<AttachmentLOM>(attachmentID);
            if (attachmentLOM == null)
                return;

            RunOnUIThread(() =>
            {
                Frame.Filename.Text = attachmentLOM.Filename;
                Frame.Size.Value = attachmentLOM.Length;
                Frame.MimeType.Value = AttachmentHelper.GetCategory(AttachmentHelper.GetExtension(attachmentLOM.Filename));
            });
        }

        private void OnClick()
        {
            var cookie = CoreContext.SessionService.Token.MarshalToString();
            if (cookie == null)
                return;

            var messageLOM = Part.MessageLOM.Get();
            if (messageLOM == null)
                return;

            var attachmentLOM = CoreContext.LazyProvider.GetObject<AttachmentLOM>(messageLOM.Attachments[0]);
            if (attachmentLOM == null)
                return;

            RunOnUIThread(() =>
            {
                var url = CoreContext.Features.BaseURL + string.Format("api/v2/chats/{0}/attachments/{1}", Part.ChatId, messageLOM.Attachments[0]);
                CoreContext.FileDownloadService.DownloadFile(url, attachmentLOM.Filename, cookie);
            });
        }
    }
}
