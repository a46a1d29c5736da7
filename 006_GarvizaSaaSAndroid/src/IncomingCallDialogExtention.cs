using SolmeTix.Extended.Android;
using SolmeTix.Extended.Core;
using SolmeTix;
using Android.App;
using Garviza.SaaS.Core;
using SolmeTix.Android;

namespace Garviza.SaaS.Android
{
    /// <summary>
    /// Asks whether to answer a call: Yes when answered, Cancel when declined or dismissed.
    /// </summary>
    public class IncomingCallDialogExtention : IApplicationExtention, IIncomingCallDialog
    {
        public INotification<NotificationResult> ShowIncomingCallNotification(string message, string title = null)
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
                    .SetTitle(title)
                    .SetMessage(message)
                    .SetNegativeButton("Отклонить", (sender, e) => notification.Result = NotificationResult.Cancel)
                    .SetPositiveButton("Ответить", (sender, e) => notification.Result = NotificationResult.Yes)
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
