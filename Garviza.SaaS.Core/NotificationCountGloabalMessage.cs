/*
 * Carries a notification count for one chat, identified by ChatId.
 */
namespace Garviza.SaaS.Core
{
    public class NotificationCountGloabalMessage
    {
        public string ChatId { get; set; }

        public int NotificationCount { get; set; }
    }
}
