/*
 * Item part for a chat, holding its id and a lazy chat model keyed by that id.
 */
using SolmeTix.LazyProvider;

namespace Garviza.SaaS.Core.ViewModels
{
    public class ChatItemPart
    {
        public ChatItemPart(string chatId)
        {
            ChatId = chatId;
            ChatLOM = new LazyObjectModel<ChatLOM>(chatId);
        }

        /// <summary>
        /// Filled by ShortInfoItemChatUpdateController with the title built from the chat.
        /// </summary>
        public string InternalPageTitle { get; set; }
        public LazyObjectModel<ChatLOM> ChatLOM { get; }
        public string ChatId { get; }

    }
}
