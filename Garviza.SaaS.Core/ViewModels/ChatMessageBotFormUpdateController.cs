/*
 * Keeps a bot form message item in step with its lazily loaded message model.
 */
using SolmeTix;
using SolmeTix.LazyProvider;

namespace Garviza.SaaS.Core.ViewModels
{
    public class ChatMessageBotFormUpdateController : PartController<BotControlGroupItemVM, ChatMessageItemPart>
    {
        protected override void Bind()
        {
            this.TrackLazyObject(Part.MessageLOM, Updated);
        }

        /// <summary>
        /// Null updates are ignored and leave the old content; otherwise the text is set and the
        /// whole control list is rebuilt from the form on the UI thread.
        /// </summary>
        private void Updated(ChatMessageLOM lom)
        {
            if (lom == null) return;

            RunOnUIThread(() =>
            {
                Frame.Message.Text = lom.Message;
                Frame.Controls.DataSource = ChatMessagesHelper.CreateFormElements(Frame, Part.ChatId, lom.Form).ToObservableCollection();
            });
        }
    }
}
