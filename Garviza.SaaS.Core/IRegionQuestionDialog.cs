/*
 * Contract for a dialog that asks about the given region and returns a notification.
 */
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core
{
    public interface IRegionQuestionDialog
    {
        INotification<NotificationResult> ShowRegionAskDialog(string region);
    }
}
