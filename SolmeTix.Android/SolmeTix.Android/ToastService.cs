/*
 * Shows a message as a long toast, posted to the main thread; nothing reports when it closes.
 */
using Android.App;
using Android.Widget;
using SolmeTix.Extended.Core;

namespace SolmeTix.Android
{
    [Service]
    public class ToastService : IToastService
    {
        public void ShowSimpleNotification(string message)
        {
            Dispatcher.RunOnMainThread(() => Toast.MakeText(Application.Context, message, ToastLength.Long).Show());
        }
    }
}
