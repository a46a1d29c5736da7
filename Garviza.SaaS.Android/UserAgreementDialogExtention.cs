/*
 * Shows an accept-or-decline dialog for an updated user agreement on the current activity and
 * returns a notification object carrying the choice. The object starts as Cancel, so Cancel stands
 * when there is no activity or the dialog is dismissed without a button.
 */
using SolmeTix.Extended.Android;
using SolmeTix.Extended.Core;
using Android.App;
using Android.Content;
using Android.Views;
using Garviza.SaaS.Core;
using SolmeTix.Android;

namespace Garviza.SaaS.Android
{
  public class UserAgreementDialogExtention : IApplicationExtention, IUserAgreementDialog
  {
    public INotification<NotificationResult> ShowUserAgreementNotification(string url)
    {
      var returnDialog = new NotificationShell<NotificationResult>(NotificationResult.Cancel);
      Activity currentActive = BindableApplication.CurrentActivity;
      if (currentActive == null) return returnDialog;

      var dialog = new AlertDialog.Builder(currentActive)
        .SetTitle("Пользовательское соглашение обновлено")
        .SetMessage(url)
        .SetNegativeButton("Отказаться", (sender, e) => returnDialog.Result = NotificationResult.Cancel)
        .SetPositiveButton("Принять", (sender, e) => returnDialog.Result = NotificationResult.Yes)
        .Create();
      // Lets the notification close the dialog from its own side.
      returnDialog.CloseDelegate = dialog.Dismiss;
      // The notification hears of dismissal, which follows a button press, so Result is already
      // set by then.
      dialog.SetOnDismissListener(returnDialog);
      dialog.Show();
      return returnDialog;
    }

    public void CleanUp()
    {
    }

    public void OnExtended(BindableApplication view, ApplicationVM viewModel)
    {
    }
  }
}
