/*
 * Keeps a chat message item's date in step with its lazily loaded message: when a non-null message
 * arrives, its creation date is copied onto the part and shown, formatted, in the item's date
 * label.
 */
using SolmeTix;
using SolmeTix.Extended.Core;
using SolmeTix.LazyProvider;
using SolmeTix.Maps.Core;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels.Controllers
{
    public class BaseChatMessageUpdateController : PartController<ChatMessageItemVM, ChatMessageItemPart>
    {
        protected override void Bind()
        {
            Part.MessageLOM.TrackLazyObject(this, Updated);
        }

        private void Updated(ChatMessageLOM messageLOM)
        {
            if (messageLOM == null)
            {
                return;
            }

            Part.CreatedDate = messageLOM.CreatedDate;

            // The part's date is set at once, while the label text is set on the UI thread because
            // it is a view element.
            RunOnUIThread(() =>
            {
                Frame.DateTime.Text = ChatMessagesHelper.ToMessageDateString(messageLOM.CreatedDate);
            });
        }
    }
}
