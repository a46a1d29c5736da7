using SolmeTix;
using System.Collections.Generic;
using SolmeTix.LazyProvider;
using SolmeTix.Extended.Core;
using System.Security;
using Garviza.Api;

namespace Garviza.SaaS.Core
{
    /// <summary>
    /// Reacts to pushed notifications, consultation updates and session changes.
    /// </summary>
    public class NotificationsController: FrameController<GarvizaSaaSApplicationVM>
    {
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

        /// <summary>
        /// Waits two seconds, then replays every cached consultation through OnConsultationUpdated.
        /// RecreateToken supplies the token for the delay, so a logout in the meantime is expected
        /// to cancel the delay through the token.
        /// </summary>
        private void OnAuthentificated(SecureString token, UserDTO user)
        {
            System.Threading.Tasks.Task.Delay(2000, RecreateToken())
            .ContinueWith(task =>
            {
                foreach (var consultationLOM in CoreContext.LazyProvider.FindAll<ConsultationLOM>())
                {
                    // Replays each cached consultation as if it had just been updated.
                    OnConsultationUpdated(consultationLOM.Id, consultationLOM);
                };
            }, Token);
        }

        private void OnNotificationReceived(NotificationData data)
        {
            // A notification for a chat that is not in the cache is ignored.
            var chat = CoreContext.LazyProvider.GetObject<ChatLOM>(data.ChatId);
            if (null == chat) 
               return;
        }

        private void OnConsultationUpdated(object id, ConsultationLOM consultationLOM)
        {
            // Updates that arrive with no authenticated session are dropped.
            if (!CoreContext.SessionService.IsAutentificated)
                return;
            var state = consultationLOM.Status;
        }

        private void ShowDialog(NotificationData data)
        {
        }

        private void CloseDialog(string consultationId)
        {
            RunOnUIThread(() =>
            {
            });
        }

        protected override void Unbind()
        {
            // This is removed here by hand because SubscribeOnAllUpdates is not one of the base
            // class's tracked subscriptions.
            CoreContext.LazyProvider.UnSubscribeOfAllUpdates<ConsultationLOM>(OnConsultationUpdated);
            base.Unbind();
        }
    }
}
