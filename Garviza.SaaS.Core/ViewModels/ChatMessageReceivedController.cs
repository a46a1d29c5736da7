/*
 * Passes each socket "MessageCreated" event to the chat manager part, so new messages for this
 * page's chat get registered.
 */
using System;
using SolmeTix;
using Garviza.Api;
using SolmeTix.Chat;

namespace Garviza.SaaS.Core.ViewModels
{
	public class ChatMessageReceivedController: PartController<ChatPageVM, IChatManager>
	{
		protected override void Bind()
		{
			SubscribeOnEvent(CoreContext.ApiSocketTracker, "MessageCreated", new Action<ChatMessageCreatedDTO> (OnMessageCreated));
		}

		private void OnMessageCreated(ChatMessageCreatedDTO messageCreated)
		{
            // Events for other chats are dropped.
            if (messageCreated.ChatId != Frame.ChatId)
                return;
			Part.RegisterNewMessage(messageCreated.Body);
		}
	}
}
