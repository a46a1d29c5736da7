/*
 * Shows incoming-call dialogs and opens chats in response to push notifications and to changes of
 * stored consultations. A consultation that becomes Active raises a dialog keyed by its Id, and
 * any other status closes that dialog. A push notification for a known chat either raises the same
 * dialog or opens the chat straight away. The dictionary of open dialogs is touched only inside
 * RunOnUIThread callbacks. After login, the stored consultations are replayed through the same
 * update handler.
 */
using SolmeTix;
using System.Collections.Generic;
using SolmeTix.LazyProvider;
using SolmeTix.Extended.Core;
using System.Security;
using Garviza.Api;
using Garviza.SaaS.Core.ViewModels;

namespace Garviza.SaaS.Core
{
    public class NotificationsController: FrameController<GarvizaSaaSApplicationVM>
    {
        /// <summary>
        /// Keys are conference ids. Entries are added in ShowDialog and removed only by
        /// CloseDialog, so an answered dialog still holds its key until its consultation leaves
        /// Active.
        /// </summary>
        Dictionary<string, INotification<NotificationResult>> _notifications = new Dictionary<string, INotification<NotificationResult>>();

        protected override void Bind()
        {
            SubscribeOnEvent(Frame, nameof(Frame.NotificationReceived), OnNotificationReceived);
            CoreContext.LazyProvider.SubscribeOnAllUpdates<ConsultationLOM>(OnConsultationUpdated);
            SubscribeOnEvent(CoreContext.SessionService, nameof(CoreContext.SessionService.Authentificated), OnAuthentificated);
            SubscribeOnEvent(CoreContext.SessionService, nameof(CoreContext.SessionService.Logouted), OnLogouted);
        }

        private void OnLogouted()
        {
            RecreateToken();
        }

        private void OnAuthentificated(SecureString token, UserDTO user)
        {
            // The two-second delay can be cancelled through the token RecreateToken returns. After
            // the delay, each stored ConsultationLOM goes through OnConsultationUpdated, so a
            // consultation already Active at login raises its dialog.
            System.Threading.Tasks.Task.Delay(2000, RecreateToken())
            .ContinueWith(task =>
            {
                foreach (var consultationLOM in CoreContext.LazyProvider.FindAll<ConsultationLOM>())
                {
                    OnConsultationUpdated(consultationLOM.Id, consultationLOM);
                };
            }, Token);
        }

        private void OnNotificationReceived(NotificationData data)
        {
            var chat = CoreContext.LazyProvider.GetObject<ChatLOM>(data.ChatId);
            // Notifications whose chat is not in the lazy provider are ignored.
            if (null == chat) 
               return;
            // A call is asked about first; any other notification opens its chat.
            if (data.Type == PushNotificationType.INCOMING_CALL)
                ShowDialog(data);
            else
                NavigationHelper.ShowChatFromNotification(data);
        }

        private void OnConsultationUpdated(object id, ConsultationLOM consultationLOM)
        {
            if (!CoreContext.SessionService.IsAutentificated)
                return;
            var state = consultationLOM.Status;
            // ConferenceId is set to the consultation Id here, which is the same key CloseDialog
            // later removes.
            if (state == ConsultationStatus.Active)
                ShowDialog(new NotificationData { ChatId = consultationLOM.ChatId, ConferenceId = consultationLOM.Id, Type = PushNotificationType.INCOMING_CALL });
            else
                CloseDialog(consultationLOM.Id);
        }

        /// <summary>
        /// Asks whether to answer the call, once per consultation while it is kept in
        /// _notifications; the answer opens the chat and its call.
        /// </summary>
        private void ShowDialog(NotificationData data)
        {
            RunOnUIThread(() =>
            {
                // The check runs on the UI thread, so two Active updates in a row for one id show
                // a single dialog.
                if (_notifications.ContainsKey(data.ConferenceId))
                    return;
                var chat = CoreContext.LazyProvider.GetObject<ChatLOM>(data.ChatId);
                var notification = Frame.As<IIncomingCallDialog>().ShowIncomingCallNotification(chat?.Name, "Входящий звонок");
                _notifications[data.ConferenceId] = notification;
                notification.WaitForResult().OnCompletedOnUI(result =>
                {
                    if (result == NotificationResult.Yes)
                        NavigationHelper.ShowChatFromNotification(data);
                });
            });
        }

        private void CloseDialog(string consultationId)
        {
            RunOnUIThread(() =>
            {
                if (_notifications.Remove(consultationId, out var notification))
                    notification.Close();
            });
        }

        protected override void Unbind()
        {
            // Only the lazy-provider subscription is released here by hand.
            CoreContext.LazyProvider.UnSubscribeOfAllUpdates<ConsultationLOM>(OnConsultationUpdated);
            base.Unbind();
        }
    }
}
