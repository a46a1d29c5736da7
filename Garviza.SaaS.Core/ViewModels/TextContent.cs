/*
 * Sends one text message through the chat framework's ISendingContent contract. Its hash comes
 * from the text alone. One local message item is shown before sending, and it receives the
 * server's message id afterwards.
 */
using SolmeTix;
using SolmeTix.Chat;
using SolmeTix.Extended.Core;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Garviza.Api;

namespace Garviza.SaaS.Core.ViewModels
{
    public class TextContent : ISendingContent<ChatPageVM, ChatMessageDTO>
    {
        private readonly SendMessageDTO _message;

        public TextContent(SendMessageDTO messageInfo)
        {
            _message = messageInfo;
        }

        public int GetContentHashCode()
          =>  ChatMessagesHelper.GetMessageHashCode(_message.Message, null);

        public Task<ChatMessageDTO> Send(CancellationToken token, ChatPageVM chatVM)
         => CoreContext.Api.SendChatMessage(token, chatVM.ChatId, _message, null);

        public IEnumerable<IChatMessageItemVM> CreateItemVMs(CancellationToken token, ChatPageVM chatVM)
        {
            var itemVM = new MessageItemVM().WithPart(new ChatMessageItemPart(token, chatVM.ChatId, CoreContext.SessionService.Data?.Id));
            // The sent indicator starts hidden while the message is still local.
            itemVM.SendedIndicator.Exists = false;
            itemVM.Message.Text = _message.Message;

            yield return itemVM;
        }

        public void UpdateSendedVMs(ChatMessageDTO message, IEnumerable<IChatMessageItemVM> itemVMs, ChatPageVM chatVM)
         => itemVMs.Foreach(x => x.UpdatePart<ChatMessageItemPart>(part => part.MessageLOM.SetId(message.Id)));
    }
}
