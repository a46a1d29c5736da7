/*
 * Shows the tracked chat message's text in the item, on the UI thread, after each change. A null
 * message leaves the text as it was.
 */
using SolmeTix;
using SolmeTix.LazyProvider;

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
                return;

            RunOnUIThread(() =>
            {
                Frame.Message.Text = messageLOM.Message;
            });
        }
    }
}
