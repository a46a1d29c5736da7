/*
 * Shows a user agreement notification for a URL and returns its result.
 */
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core
{
    public interface IUserAgreementDialog
    {
        INotification<NotificationResult> ShowUserAgreementNotification(string url);
    }
}
