/*
 * Payload of the chat:notification-count-updated socket event: one chat's count and activity
 * times.
 */
using System;

namespace Garviza.Api
{
    public class ChatNotificationStateDTO
    {
        public string Id { get; set; }
        public int NotificationCount { get; set; }
        public DateTime LastActivityDate { get; set; }
        public DateTime LastUpdateDate { get; set; }
    }
}
