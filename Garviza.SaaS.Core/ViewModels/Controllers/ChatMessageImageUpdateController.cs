/*
 * Shows an image attached to a chat message, fetching its bytes on demand, and downloads the file
 * when the item is clicked. Message updates point the part's attachment reference at the first
 * attachment ID, which drives AttachmentUpdated through the second tracking. When the attachment
 * has no Data, its bytes are requested from the API and stored into the cached object through
 * UpdateIfExist. The image is set only during an update in which Data is already present.
 */
using System;
using System.Linq;
using SolmeTix;
using SolmeTix.LazyProvider;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels.Controllers
{
    public class ChatMessageImageUpdateController : PartController<ImageItemVM, ChatMessageItemPart>
    {
        protected override void Bind()
        {
            // The indicator starts hidden. It is attached to each attachment fetch made in
            // AttachmentUpdated.
            Frame.ImageLoadingIndicator.HideIndicator();
            Part.MessageLOM.TrackLazyObject(this, MessageUpdated);
            Part.AttachmentLOM.TrackLazyObject(this, AttachmentUpdated);
            Frame.ClickCommand.Execute = OnClick;
            Frame.Image.LowQuality = true;
        }

        private void MessageUpdated(ChatMessageLOM messageLOM)
        {
            if (messageLOM == null)
                return;

            Part.AttachmentLOM.SetId(messageLOM.Attachments?.FirstOrDefault());
        }

        private void AttachmentUpdated(AttachmentLOM lom)
        {
            if (lom == null)
                return;

            var data = lom.Data;
            if (data == null)
            {
                // A failed fetch is only logged. The image stays empty and nothing retries here.
                CoreContext.Api.GetAttachment(Part.CancellationToken, Part.ChatId, lom.Id)
                    .OnFaultOnUI(ex => Log.Message(ex.Message))
                    .OnCompletedOnUI((result) =>
                    {
                        CoreContext.LazyProvider.UpdateIfExist<AttachmentLOM>(lom.Id, attachmentLom => { attachmentLom.Data = result; });
                    })
                    .AttachIndicator(Frame.ImageLoadingIndicator);

                // Returns without touching the image; it is filled on a later update once Data
                // holds the fetched bytes.
                return;
            }

            RunOnUIThread(() =>
            {
                Frame.Image.Data = data;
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
