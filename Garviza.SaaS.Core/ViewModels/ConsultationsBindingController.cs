/*
 * Binds the chats page to navigation, the API and live socket events. Clicking an item opens its
 * chat, and the support command creates a support chat through the API and then opens it. Socket
 * events keep the list current: new and reopened chats are put at the top, closed chats are
 * removed, and chats whose notification count changes are moved to the top. Every list item
 * carries a ChatItemPart, and items are matched to chat ids through it.
 */
using SolmeTix;
using SolmeTix.Extended.Core;
using System.Linq;
using Garviza.Api;
using Garviza.SaaS.Core;

namespace Garviza.SaaS.Core.ViewModels
{
    public class ConsultationsBindingController : FrameController<ConsultationsPageVM>
    {
        protected override void Bind()
        {
            Frame.Chats.ItemClick = OnItemClick;
            Frame.Authorization.Execute = OnAuthorization;
            Frame.AddNewSupportChat.Execute = OnAddNewSupportChat;
            SubscribeOnEvent(CoreContext.ApiSocketTracker, nameof(CoreContext.ApiSocketTracker.ChatCreated), OnChatCreated);
            // The cast picks the ChatNotificationStateDTO overload of OnNotificationCountUpdated,
            // since that method group has two overloads.
            SubscribeOnEvent(CoreContext.ApiSocketTracker, nameof(CoreContext.ApiSocketTracker.ChatNotificationCountUpdated), (Action<ChatNotificationStateDTO>)OnNotificationCountUpdated);
            SubscribeOnEvent(CoreContext.ApiSocketTracker, nameof(CoreContext.ApiSocketTracker.ChatStatusUpdated), OnChatStatusUpdated);
            // The global-message overload also resets the cached chat's notification count to zero
            // before moving the item.
            GlobalMessageBus.SubscribeOn<NotificationCountGloabalMessage>(OnNotificationCountUpdated);
            Frame.Chats.AttachEmptySourceFrame(Frame.EmptyMessage, true);
        }

        void OnAuthorization() => CoreContext.GlobalNavigationManager.ShowView<MainPageVM>(NavParams.BackRoot, null, bundle => bundle.SetBool("ShouldGoBackOnClosing", true));

        void OnChatStatusUpdated(ChatStateDTO state)
        {
            RunOnUIThread(() => {
                // Any non-closed status adds the chat at the top, but only if it is not listed yet
                // and the lazy provider already holds its ChatLOM.
                if (state.Status == ChatStatus.Closed)
                {
                    Frame.Chats.DataSource.RemoveAll(x => x.As<ChatItemPart>().ChatId == state.Id);
                }
                else if (Frame.Chats.DataSource.FirstOrDefault(x => x.As<ChatItemPart>().ChatId == state.Id) == null)
                {
                    var chat = CoreContext.LazyProvider.GetObject<ChatLOM>(state.Id);
                    if (chat != null)
                    {
                        Frame.Chats.DataSource.Insert(0, new ShortInfoItemVM().WithPart(new ChatItemPart(chat.Id)));
                    }
                }
            });
        }

        void OnChatCreated(ChatDTO chat)
        {
            // Stores the DTO in the lazy provider first, so the cached chat exists for the item
            // that refers to it by id.
            chat.UpdateLazyProvider();
            var itemVM = new ShortInfoItemVM().WithPart(new ChatItemPart(chat.Id));
            RunOnUIThread(() =>
            {
                // New chats go to the top, and ids already in the list are skipped. On an empty
                // list, Add and Insert(0) put the item in the same place.
                if (Frame.Chats.DataSource.Count == 0)
                {
                    Frame.Chats.DataSource.Add(itemVM);
                } else if (!Frame.Chats.DataSource.Any(x => x.As<ChatItemPart>().ChatId == chat.Id))
                {
                    Frame.Chats.DataSource.Insert(0, itemVM);
                }
            });
        }

        void OnAddNewSupportChat()
        {
            CoreContext.Api.CreateChat(RecreateToken(), ChatType.Support)
                .OnFaultOnUI(ex => Frame.SimpleInteractions.ShowError(ex.BuildExceptionMessage(), "Не удалось создать диалог с оператором", "Ок"))
                .OnCompletedOnUI(chat =>
                {
                    chat.UpdateLazyProvider();
                    var itemVM = new ShortInfoItemVM().WithPart(new ChatItemPart(chat.Id));
                    // The item is appended only if it is absent, but OnItemClick opens the chat
                    // either way, so an existing support chat is still opened.
                    if (!Frame.Chats.DataSource.Any(x => x.As<ChatItemPart>().ChatId == chat.Id))
                    {
                        Frame.Chats.DataSource.Add(itemVM);
                    }
                    OnItemClick(itemVM);
                })
                .AttachIndicator(Frame.LoadingIndicator);
        }

        void OnNotificationCountUpdated(NotificationCountGloabalMessage notificationCountMessage)
        {
            // SingleOrDefault expects at most one item per chat id, which the insert paths keep by
            // checking for the id first.
            var itemVM = Frame.Chats.DataSource.SingleOrDefault(x => x.As<ChatItemPart>().ChatId == notificationCountMessage.ChatId);
            if (itemVM == null)
            {
                return;
            }

            CoreContext.LazyProvider.GetObject<ChatLOM>(notificationCountMessage.ChatId).NotificationCount = 0;

            var updatedIndex = Frame.Chats.DataSource.IndexOf(itemVM);
            if (updatedIndex == -1)
            {
                return;
            }

            // The index is taken before the move is posted to the UI thread. For example, an item
            // found at index 3 moves to index 0, and items 0 to 2 shift down by one.
            RunOnUIThread(() => Frame.Chats.DataSource.Move(updatedIndex, 0));
        }

        void OnNotificationCountUpdated(ChatNotificationStateDTO chatNotificationStateDTO)
        {
            var itemVM = Frame.Chats.DataSource.SingleOrDefault(x => x.As<ChatItemPart>().ChatId == chatNotificationStateDTO.Id);
            if (itemVM == null)
            {
                return;
            }

            var updatedIndex = Frame.Chats.DataSource.IndexOf(itemVM);
            RunOnUIThread(() => Frame.Chats.DataSource.Move(updatedIndex, 0));
        }

        void OnItemClick(ShortInfoItemVM itemVM)
        {
            // Every chat opens with INCOMING_MESSAGE as the push type and BackRoot navigation.
            NavigationHelper.ShowChat(itemVM.As<ChatItemPart>().ChatId, null, PushNotificationType.INCOMING_MESSAGE, NavParams.BackRoot);
        }
    }
}
