/*
 * Wires the chat page's send command to the message editor: the command is enabled only while the
 * editor holds non-whitespace text, and running it sends the trimmed text as a text message,
 * clears the editor and scrolls the chat list to item 0.
 */
using SolmeTix;
using SolmeTix.Chat;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    public class ChatSendTextController : ChatContentController<ChatPageVM, ChatMessageDTO>
    {
        protected override void Bind()
        {
            Frame.SendCommand.Execute = SendText;
            SubscribeOnPropertyChanged(Frame.MessageEditor, nameof(Frame.MessageEditor.Text), OnTextChanged);
            // Runs once here so the command state matches any text already in the editor before
            // the first change event arrives.
            OnTextChanged();
        }

        void SendText()
        {
            if (Frame.MessageEditor.Text.IsNullOrWhiteSpace())
            {
                return;
            }

            var text = new SendMessageDTO
            {
                Message = Frame.MessageEditor.Text.Trim(),
            };
            Frame.MessageEditor.Text = string.Empty;
            Send(new TextContent(text));
            Frame.Chat.GetScrollManager().ScrollToItem(0);
        }

        void OnTextChanged()
        {
            if (Frame.MessageEditor.Text.IsNullOrWhiteSpace())
            {
                Frame.SendCommand.ShowButDisable();
            } else
            {
                Frame.SendCommand.ShowAndEnable();
            }
        }
    }
}
