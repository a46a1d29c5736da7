/*
 * Contract for showing an incoming-call notification with a message and an optional title.
 */
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core
{
    public interface IIncomingCallDialog
    {
        INotification<NotificationResult> ShowIncomingCallNotification(string message, string title = null);
    }
}
