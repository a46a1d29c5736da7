/*
 * Keeps a chat message item's timestamp in step with its tracked message. Each update copies the
 * creation date onto the part and shows it in the frame, formatted by ChatMessagesHelper.
 */
using SolmeTix;
using SolmeTix.LazyProvider;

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
            // A null message leaves both the part and the frame unchanged.
            if (messageLOM == null)
                return;

            Part.CreatedDate = messageLOM.CreatedDate;

            RunOnUIThread(() =>
            {
                Frame.DateTime.Text = ChatMessagesHelper.ToMessageDateString(messageLOM.CreatedDate);
            });
        }
    }
}
