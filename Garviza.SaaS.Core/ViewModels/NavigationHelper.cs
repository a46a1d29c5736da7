/*
 * Static navigation helpers that open the start page by sign-in state and open a chat, either from
 * code or from a push notification. The chat paths first look in the presented manager for an open
 * ChatPageVM. If it shows the same chat, the app is woken and the video call is opened for an
 * incoming call, or the chat is reloaded otherwise, instead of pushing a new page. In all other
 * cases a chat page is shown with ChatId, ConferenceId and ShouldForceOpenVCS in its bundle.
 */
using System;
using SolmeTix;
using SolmeTix.Chat;
using SolmeTix.Device.Core;
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core.ViewModels
{
    public static class NavigationHelper
    {
        /// <summary>
        /// True when the global manager's current page is either the chat page or the tabs page.
        /// </summary>
        public static bool IsChatOrTabsShown => CoreContext.GlobalNavigationManager.CurrentPageVM is ChatPageVM || CoreContext.GlobalNavigationManager.CurrentPageVM is TabsPageVM;

        public static INavigationManager GetPresentedManager()
        {
            // Non-phone devices present through the global manager; phones use its current
            // manager.
            if (CoreContext.DeviceService.DeviceType != DeviceType.Phone)
            {
                return CoreContext.GlobalNavigationManager;
            }
            return CoreContext.GlobalNavigationManager.CurrentManager;
        }

        public static void OpenApp()
        {
            if (CoreContext.SessionService.IsAutentificated) {
                CoreContext.GlobalNavigationManager.ShowView<TabsPageVM>();
            } else {
                CoreContext.GlobalNavigationManager.ShowView<MainPageVM>();
            }
        }

        public static void ShowChat(
            string chatId, 
            string conferenceId = null, 
            PushNotificationType notificationType = PushNotificationType.INCOMING_MESSAGE, 
            NavParams navParameters = NavParams.ShouldGoForward)
        {
            INavigationManager manager = GetPresentedManager();
            ChatPageVM openedChatPageVM = GetCurrentChatPageVM(manager);
            // Only an incoming call forces the video call open; every other notification type
            // opens or reloads the chat.
            bool shouldOpenVCS = notificationType == PushNotificationType.INCOMING_CALL;

            if (openedChatPageVM != null && openedChatPageVM.ChatId == chatId)
            {
                CoreContext.ApplicationService.AwakeApplicationFromBackground();
                if (shouldOpenVCS) {
                    openedChatPageVM.VCSManager.OpenVCS(conferenceId);
                } else {
                    openedChatPageVM.GetChatManager().Reload();
                }
            }
            else
            {
                manager.ShowView<ChatPageVM>(navParameters, null, bundle =>
                {
                    bundle.SetString("ChatId", chatId);
                    bundle.SetString("ConferenceId", conferenceId);
                    bundle.SetBool("ShouldForceOpenVCS", shouldOpenVCS);
                });
            }
        }

        public static ChatPageVM GetCurrentChatPageVM(INavigationManager manager)
        {
            // FindView yields a view object, and the bound page model is taken from it; the result
            // is null when no chat view is found or the bound frame is not a ChatPageVM.
            object foundObject = manager.FindView<ChatPageVM>();
            if (foundObject != null)
            {
                return FrameBinder.GetBindedFrame(foundObject) as ChatPageVM;
            }
            return null;
        }

        public static void ShowChatFromNotification(NotificationData data) {
            // Notifications without a chat id are ignored.
            if (data.ChatId.IsNullOrWhiteSpace())
            {
                return;
            }

            INavigationManager manager = GetPresentedManager();
            bool shouldOpenVCS = data.Type == PushNotificationType.INCOMING_CALL;
            ChatPageVM openedChatPageVM = GetCurrentChatPageVM(manager);

            if (openedChatPageVM != null && openedChatPageVM.ChatId == data.ChatId)
            {

                CoreContext.ApplicationService.AwakeApplicationFromBackground();
                if (shouldOpenVCS)
                {
                    openedChatPageVM.VCSManager.OpenVCS(data.ConferenceId);
                }
                else 
                {
                    openedChatPageVM.GetChatManager().Reload();
                }
            }
            else if (IsChatOrTabsShown)
            {
                // With chat or tabs current, ShowChat is used with both forward and back flags;
                // its own open-chat check repeats one that has already failed here.
                ShowChat(data.ChatId, data.ConferenceId, data.Type, NavParams.ShouldGoForward | NavParams.ShouldGoBack);
            }
            else
            {
                // From any other page, the tabs page and the chat page are shown together in one
                // call, with the chat bundle built as in ShowChat.
                CoreContext.GlobalNavigationManager.ShowViews(new[] { ShowInfo.FromViewModel<TabsPageVM>(), ShowInfo.FromViewModel<ChatPageVM>(bundle =>
                {
                    bundle.SetString("ChatId", data.ChatId);
                    bundle.SetString("ConferenceId", data.ConferenceId);
                    bundle.SetBool("ShouldForceOpenVCS", shouldOpenVCS);
                }) });
            }
        }
    }
}
