using System;
using System.Threading.Tasks;
using Android.Content;
using SolmeTix.Extended.Core;

namespace SolmeTix.Android
{
    /// <summary>
    /// The notification of a dialog: its result is Result when the dialog is dismissed.
    /// </summary>
    public class NotificationShell<T> : Java.Lang.Object, INotification<T>, IDialogInterfaceOnDismissListener
    {
        private readonly TaskCompletionSource<T> _result = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);

        public NotificationShell(T result)
        {
            Result = result;
        }

        public T Result { get; set; }

        /// <summary>
        /// Closes the dialog.
        /// </summary>
        public Action CloseDelegate { get; set; }

        public Task<T> WaitForResult()
        {
            return _result.Task;
        }

        public void Close()
        {
            CloseDelegate?.Invoke();
        }

        public void OnDismiss(IDialogInterface dialog)
        {
            _result.TrySetResult(Result);
        }
    }
}
