/*
 * Shows a dialog asking about a region and returns its notification result.
 */
using SolmeTix.Extended.Core;

namespace Garviza.SaaS.Core
{
    public interface IRegionQuestionDialog
    {
        INotification<NotificationResult> ShowRegionAskDialog(string region);
    }
}
