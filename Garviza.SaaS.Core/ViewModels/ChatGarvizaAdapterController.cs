/*
 * Connects the chat list controller to the API for this page's chat. All loading switches depend
 * on the session being authenticated. Older pages and new messages are both fetched by message id
 * filters. Every loaded, registered or sent message is pushed into the lazy provider, and faults
 * are passed to the page's handler on the main thread.
 */
using Garviza.Api;
using System.Collections.Generic;
using System;
using System.Threading.Tasks;
using System.Threading;
using SolmeTix;
using SolmeTix.LazyProvider;
using SolmeTix.Chat;

namespace Garviza.SaaS.Core.ViewModels
{
  public class ChatGarvizaAdapterController : ChatAdapterController<ChatPageVM, ChatMessageDTO>
  {
    protected override bool AfterLoadingOnActiveEnabled => CoreContext.SessionService.IsAutentificated;

    protected override bool ShouldStartLoadingOnBind => CoreContext.SessionService.IsAutentificated;

    protected override bool ShouldEnableVirtualScrollingOnStart => CoreContext.SessionService.IsAutentificated;

    /// <summary>
    /// Pages with skip and count. With no current first item it loads unfiltered; otherwise it
    /// requests only ids less than that item's message id.
    /// </summary>
    protected async override Task<ChatMessageDTO[]> LoadMessages(CancellationToken token, int skip, int count, IChatMessageItemVM currentFirstItem, DateTime? lastNewMessagesCheckTime)
    {
      MessagesFilter filter = null;
      if (currentFirstItem != null)
      {
        var id = currentFirstItem.As<ChatMessageItemPart>().MessageLOM.Id.ToString();
        filter = new MessagesFilter().AddId(id, Relation.LessThan);
      }
      // This 300 ms pause honours the token: cancelling during it throws, and no API call is made.
      await Task.Delay(300, token);
      return await CoreContext.Api.GetChatMessages(token, Frame.ChatId, count, skip, filter, instanceIds: new[] { Frame.InstanceId ?? "" });
    }

    /// <summary>
    /// Requests messages whose ids are greater than the current first item's message id, using no
    /// skip or count.
    /// </summary>
    protected override Task<ChatMessageDTO[]> LoadNewMessages(CancellationToken token, int count, IChatMessageItemVM currentFirstItem, DateTime lastNewMessagesCheckTime)
    {
      var id = currentFirstItem.As<ChatMessageItemPart>().MessageLOM.Id.ToString();
      return CoreContext.Api.GetChatMessages(token, Frame.ChatId, filter: new MessagesFilter().AddId(id, Relation.GreaterThan), instanceIds: new[] { Frame.InstanceId });
    }

    protected override void OnNextPageLoadingCompleted(ChatMessageDTO[] messages)
    {
      messages.UpdateLazyProvider();
    }

    protected override void OnNewMessagesLoadingCompleted(ChatMessageDTO[] messages)
    {
      // Publishes a zero notification count for this chat each time new messages finish loading.
      GlobalMessageBus.Publish(new NotificationCountGloabalMessage { ChatId = Frame.ChatId, NotificationCount = 0 });
      messages.UpdateLazyProvider();
    }

    protected override void OnNewMessageRegistered(ChatMessageDTO message)
    {
      message.UpdateLazyProvider();
    }

    protected override IEnumerable<IChatMessageItemVM> ToChatItems(ChatMessageDTO message, CancellationToken token)
      => ChatMessagesHelper.ToChatItems(message, token, Frame.ChatId);

    protected override void BeforeSendCompleted(ChatMessageDTO message)
    {
      message.UpdateLazyProvider();
    }

    protected override void OnNewMessagesLoadingFault(Exception ex)
    {
      // Loading and send faults can arrive off the main thread, so the handler call is dispatched
      // to it.
      Dispatcher.RunOnMainThread(() => Frame.HandleException(ex));
    }

    protected override void OnNextPageLoadingFault(Exception ex)
    {
      Dispatcher.RunOnMainThread(() => Frame.HandleException(ex));
    }

    protected override void OnSendFault(Exception ex)
    {
      Dispatcher.RunOnMainThread(() => Frame.HandleException(ex));
    }
  }
}
