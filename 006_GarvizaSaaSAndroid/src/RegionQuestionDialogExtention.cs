using SolmeTix.Extended.Android;
using SolmeTix.Extended.Core;
using SolmeTix;
using Android.App;
using Garviza.SaaS.Core;
using SolmeTix.Android;

namespace Garviza.SaaS.Android
{
    /// <summary>
    /// Asks the user to confirm a region: Yes when confirmed, Cancel otherwise.
    /// </summary>
    public class RegionQuestionDialogExtention : IApplicationExtention, IRegionQuestionDialog
    {
        public INotification<NotificationResult> ShowRegionAskDialog(string region)
        {
            var notification = new NotificationShell<NotificationResult>(NotificationResult.Cancel);
            Dispatcher.RunOnMainThread(() =>
            {
                Activity currentActive = BindableApplication.CurrentActivity;
                if (currentActive == null)
                {
                    notification.OnDismiss(null);
                    return;
                }
                var dialog = new AlertDialog.Builder(currentActive)
                    .SetTitle("Ваш регион")
                    .SetMessage(region)
                    .SetNegativeButton("Нет", (sender, e) => notification.Result = NotificationResult.Cancel)
                    .SetPositiveButton("Да", (sender, e) => notification.Result = NotificationResult.Yes)
                    .Create();
                notification.CloseDelegate = dialog.Dismiss;
                dialog.SetOnDismissListener(notification);
                dialog.Show();
            });
            return notification;
        }

        public void CleanUp()
        {
        }

        public void OnExtended(BindableApplication view, ApplicationVM viewModel)
        {
        }
    }
}
