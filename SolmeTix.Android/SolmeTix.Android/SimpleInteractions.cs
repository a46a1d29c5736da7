/*
 * Shows alert dialogs and toasts on the main thread and returns a NotificationShell at once,
 * before any dialog exists; its WaitForResult completes when the dialog is dismissed, with Yes for
 * the positive button and Cancel for any other way out. Errors and warnings get the same
 * single-button dialog, and questions add a negative button.
 */
using Android.App;
using Android.Widget;
using SolmeTix.Extended.Android;
using SolmeTix.Extended.Core;

namespace SolmeTix.Android
{
    /// <summary>
    /// Alert dialogs over the activity in front; a button press completes the notification (Yes
    /// for the positive button), and so does a dismissal (Cancel).
    /// </summary>
    public class SimpleInteractions : IApplicationExtention, ISimpleInteractions
    {
        public INotification<NotificationResult> ShowError(string message, string title = null, string button = null)
        {
            return Show(message, title, null, button ?? "OK");
        }

        public INotification<NotificationResult> ShowWarning(string message, string title = null, string button = null)
        {
            return Show(message, title, null, button ?? "OK");
        }

        public INotification<NotificationResult> ShowFastNotification(string message)
        {
            // A toast has no dismissal of its own, so the notification completes with Yes as soon
            // as the toast is shown.
            var notification = new NotificationShell<NotificationResult>(NotificationResult.Yes);
            Dispatcher.RunOnMainThread(() =>
            {
                Toast.MakeText(Application.Context, message, ToastLength.Short).Show();
                notification.OnDismiss(null);
            });
            return notification;
        }

        public INotification<NotificationResult> AskUser(string message, string title = null, string negativeText = null, string positiveText = null)
        {
            return Show(message, title, negativeText ?? "Отмена", positiveText ?? "OK");
        }

        public void CleanUp()
        {
        }

        public void OnExtended(BindableApplication view, ApplicationVM viewModel)
        {
        }

        private static INotification<NotificationResult> Show(string message, string title, string negativeText, string positiveText)
        {
            // Cancel is the default result, so a dialog left by the back key or a touch outside,
            // with no button pressed, ends with Cancel.
            var notification = new NotificationShell<NotificationResult>(NotificationResult.Cancel);
            Dispatcher.RunOnMainThread(() =>
            {
                var activity = BindableApplication.CurrentActivity;
                // With no activity there is nothing to show the dialog over.
                if (activity == null)
                {
                    notification.OnDismiss(null);
                    return;
                }
                // Dialog buttons dismiss the dialog after their handlers run, so Result is already
                // set when OnDismiss completes the task with it.
                var builder = new AlertDialog.Builder(activity)
                    .SetTitle(title)
                    .SetMessage(message)
                    .SetPositiveButton(positiveText, (sender, e) => notification.Result = NotificationResult.Yes);
                if (negativeText != null)
                    builder.SetNegativeButton(negativeText, (sender, e) => notification.Result = NotificationResult.Cancel);
                var dialog = builder.Create();
                // Close on the notification dismisses this dialog, which also completes the
                // notification through the dismiss listener.
                notification.CloseDelegate = dialog.Dismiss;
                dialog.SetOnDismissListener(notification);
                dialog.Show();
            });
            return notification;
        }
    }
}
