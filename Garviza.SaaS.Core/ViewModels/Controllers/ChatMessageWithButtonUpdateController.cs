/*
 * Wires a chat message's conference button. After each message update, pressing the button
 * publishes a global message carrying the chat ID and the message's conference URL.
 */
using SolmeTix;
using SolmeTix.LazyProvider;

namespace Garviza.SaaS.Core.ViewModels.Controllers
{
    public class ChatMessageWithButtonUpdateController : PartController<MessageWithButtonItemVM, ChatMessageItemPart>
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
                // Reassigned on every update so the handler captures the latest message's URL.
                Frame.ConfButton.Execute = () =>
                {
                    GlobalMessageBus.Publish(new ConfUrlGlobalMessage() { ChatId = Part.ChatId, ConfUrl = messageLOM.ConfUrl });
                };
            });
        }
    }
}
