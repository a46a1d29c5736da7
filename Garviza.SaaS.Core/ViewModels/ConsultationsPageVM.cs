/*
 * View model for the chats page: a title, a list of ShortInfoItemVM chat items with a message for
 * when the list is empty, commands for adding a chat and a support chat, an authorization button,
 * and a RefreshableFrame attached through ExtendBy. ConsultationsBindingController wires the
 * support command, the list and the button.
 */
using SolmeTix;
using SolmeTix.Extended.Core;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    public class ConsultationsPageVM : DefaultPageVM
    {
        public override ITextFrame Title { get; }
        public CommandFrame AddNewChat { get; }
        public CommandFrame AddNewSupportChat { get; }
        public RefreshableFrame Refreshable { get; }
        public ListFrame<ShortInfoItemVM> Chats { get; }
        public TextFrame EmptyMessage { get; }
        public ButtonFrame Authorization { get; }

        public ConsultationsPageVM()
        {
            Title = new TextFrame { Text = "Чаты" };
            AddNewChat = new CommandFrame();
            AddNewSupportChat = new CommandFrame();
            Chats = new ListFrame<ShortInfoItemVM>();
            EmptyMessage = new TextFrame
            {
                Text = "Нет активных чатов",
            };
            Authorization = new ButtonFrame()
            {
                Text = "Авторизоваться",
            };

            ExtendBy(Refreshable = new RefreshableFrame{});
        }
    }
}
