/*
 * Keeps a chat list item in step with its lazily loaded chat model. Each non-null update first
 * stores the built title in the part and looks up a participant of doctor type through the lazy
 * provider, off the UI thread. Frames are then set on the UI thread.
 */
using Garviza.Api;
using SolmeTix;
using SolmeTix.LazyProvider;
using System.Linq;

namespace Garviza.SaaS.Core.ViewModels
{
    public class ShortInfoItemChatUpdateController : PartController<ShortInfoItemVM, ChatItemPart>
    {

        protected override void Bind()
        {
            this.TrackLazyObject(Part.ChatLOM, Updated);
        }

        private void Updated(ChatLOM chat)
        {
            if (chat == null)
                return;

            Part.InternalPageTitle = ChatMessagesHelper.BuildTitle(chat);

            // With no participants no lookup is made, and the doctor stays null.
            var doctor = chat.Participants.IsNullOrEmpty() ? null : CoreContext.LazyProvider.FindObject<UserLOM>(x => 
                   chat.Participants.Contains(x.Id) && x.Type == UserType.DOCTOR);

            RunOnUIThread(() =>
            {

                // For doctor, autoinformer and global doctor chats only the title shows;
                // description, date and label are hidden.
                if (chat.Type == ChatType.Doctor) //Если чат с нами от врача
                {
                    Frame.Title.Text = chat.Name;

                    Frame.DateLabel.Hide();
                    Frame.Description.Hide();
                    Frame.Date.Hide();
                }
                else if(chat.Type == ChatType.Autoinformer || chat.Type == ChatType.DoctorGlobal)
                {
                    Frame.Title.Text = chat.Name;

                    Frame.DateLabel.Hide();
                    Frame.Description.Hide();
                    Frame.Date.Hide();
                }
                else
                {
                    Frame.Title.Text = chat.Name;
                    Frame.Description.Text = doctor?.BuildName();
                    Frame.Date.Value = chat.CreatedDate;

                    Frame.DateLabel.Text = "Запись:";

                    Frame.Description.ShowAndEnable();
                    Frame.Date.ShowAndEnable();
                    Frame.DateLabel.ShowAndEnable();
                }                

                // For example, a count of 3 shows the badge with 3, while 0 or less hides it.
                if (chat.NotificationCount > 0)
                {
                    Frame.MessageCount.ShowAndEnable();
                    Frame.MessageCount.Value = chat.NotificationCount;
                }
                else
                {
                    Frame.MessageCount.Hide();
                }
            });

        }

    }
}
