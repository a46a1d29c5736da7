/*
 * Chat message item with a text body and a button for joining a call.
 */
using SolmeTix;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    public class MessageItemVM : ChatMessageItemVM
    {
        public TextFrame Message { get; } = new TextFrame();
        public ButtonFrame ConfButton { get; } = new ButtonFrame { Text = "Присоединиться к звонку" };
    }
}
