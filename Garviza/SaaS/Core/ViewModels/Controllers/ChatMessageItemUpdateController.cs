/*
 * Shows a chat message item's text. It tracks the part's lazily loaded message, and whenever a
 * non-null message arrives it writes that message's text into the item's message label on the UI
 * thread.
 */
using SolmeTix;
using SolmeTix.Extended.Core;
using SolmeTix.LazyProvider;
using SolmeTix.Maps.Core;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels.Controllers
{
    public class ChatMessageItemUpdateController : PartController<MessageItemVM, ChatMessageItemPart>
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

            RunOnUIThread(() =>
            {
                Frame.Message.Text = messageLOM.Message;
            });
        }
    }
}
