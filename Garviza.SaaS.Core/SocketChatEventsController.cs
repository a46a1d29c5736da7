/*
 * Applies chat and message socket events to the stored ChatLOM and ChatMessageLOM objects. Form
 * and notification-count updates carry a last-update date and are ignored when the stored date is
 * later. This way an older event that arrives out of order cannot overwrite newer state.
 */
using SolmeTix;
using Garviza.Api;

namespace Garviza.SaaS.Core
{
    public class SocketChatEventsController : FrameController<GarvizaSaaSApplicationVM>
    {
        protected override void Bind()
        {
            SubscribeOnEvent(CoreContext.ApiSocketTracker, nameof(CoreContext.ApiSocketTracker.ChatCreated), ChatCreated);
            SubscribeOnEvent(CoreContext.ApiSocketTracker, nameof(CoreContext.ApiSocketTracker.ChatStatusUpdated), ChatStatusUpdated);
            SubscribeOnEvent(CoreContext.ApiSocketTracker, nameof(CoreContext.ApiSocketTracker.ChatNotificationCountUpdated), ChatNotificationCountUpdated);
            SubscribeOnEvent(CoreContext.ApiSocketTracker, nameof(CoreContext.ApiSocketTracker.ChatFormUpdated), ChatFormUpdated);
            SubscribeOnEvent(CoreContext.ApiSocketTracker, nameof(CoreContext.ApiSocketTracker.MessageFormUpdated), MessageFormUpdated);
        }

        private void MessageFormUpdated(MessageFormDTO dto)
        {
            CoreContext.LazyProvider.UpdateIfExist<ChatMessageLOM>(dto.Id, lom =>
            {
                // The comparison is strict, so an event dated the same as the stored one is still
                // applied; only a strictly earlier one is dropped.
                if (lom.LastUpdatedDate>dto.LastUpdateDate)
                    return;
                lom.LastUpdatedDate = dto.LastUpdateDate;
                // A message without a form takes the incoming form whole. A message that already
                // has a form keeps it and only updates Disabled, which becomes true when the
                // incoming form is null.
                if (null == lom.Form)
                    lom.Form = dto.Form;
                else
                    lom.Form.Disabled = dto.Form==null || dto.Form.Disabled;
            });
        }

        private void ChatFormUpdated(ChatFormDTO dto)
        {
            CoreContext.LazyProvider.UpdateIfExist<ChatLOM>(dto.Id, lom =>
            {
                if (lom.LastUpdateDate > dto.LastUpdateDate)
                    return;
                lom.LastUpdateDate = dto.LastUpdateDate;
                lom.Form = dto.Form;
            });
        }

        private void ChatCreated(ChatDTO chat)
        {
            chat.UpdateLazyProvider();
        }

        private void ChatStatusUpdated(ChatStateDTO state)
        {
            // Status has no date check, so the last event to arrive wins.
            CoreContext.LazyProvider.UpdateIfExist<ChatLOM>(state.Id, lom => lom.Status = state.Status);
        }

        private void ChatNotificationCountUpdated(ChatNotificationStateDTO dto)
        {
            CoreContext.LazyProvider.UpdateIfExist<ChatLOM>(dto.Id, lom =>
            {
                if (lom.LastUpdateDate > dto.LastUpdateDate)
                    return;
                // The activity date, update date and count are set together from one DTO once the
                // date check passes.
                lom.LastActivityDate = dto.LastActivityDate;
                lom.LastUpdateDate = dto.LastUpdateDate;
                lom.NotificationCount = dto.NotificationCount;
            });
        }
    }
}
