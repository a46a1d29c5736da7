/*
 * Refreshes a chat list item on every change of its tracked chat. The built title goes to the part
 * and to the frame. The unread counter is hidden for closed chats and set for other chats. The
 * last activity date is shown.
 */
using SolmeTix;
using SolmeTix.LazyProvider;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels.Controllers
{
    public class ChatItemUpdateController : PartController<SingleTitleItemVM, ChatItemPart>
    {
        protected override void Bind()
        {
            Part.ChatLOM.TrackLazyObject(this, Updated);
        }

        private void Updated(ChatLOM chat)
        {
            if (chat == null)
                return;

            Part.InternalPageTitle = ChatMessagesHelper.BuildTitle(chat);
            RunOnUIThread(() =>
            {
                Frame.Title.Text = ChatMessagesHelper.BuildTitle(chat);
                if (chat.Status == ChatStatus.Closed)
                    Frame.MessageCount.Hide();
                else
                    Frame.MessageCount.Value = chat.NotificationCount;

                Frame.LastActivityDate.Value = chat.LastActivityDate;
            });
        }
    }
}
