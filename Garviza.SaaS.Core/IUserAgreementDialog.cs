/*
 * Contract for showing the user agreement at a URL as a notification.
 */
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core
{
    public interface IUserAgreementDialog
    {
        INotification<NotificationResult> ShowUserAgreementNotification(string url);
    }
}
