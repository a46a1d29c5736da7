using System.Threading.Tasks;

namespace SolmeTix.Extended.Core
{
    public enum NotificationResult
    {
        Cancel,
        Yes,
    }

    /// <summary>
    /// A notification shown to the user; its result comes when the user closes it.
    /// </summary>
    public interface INotification<T>
    {
        Task<T> WaitForResult();

        /// <summary>
        /// Closes the notification as a dismissal does.
        /// </summary>
        void Close();
    }

    /// <summary>
    /// Dialogs of the platform, provided as a view extension of the application.
    /// </summary>
    public interface ISimpleInteractions
    {
        INotification<NotificationResult> ShowError(string message, string title = null, string button = null);
        INotification<NotificationResult> ShowWarning(string message, string title = null, string button = null);
        INotification<NotificationResult> ShowFastNotification(string message);
        INotification<NotificationResult> AskUser(string message, string title = null, string negativeText = null, string positiveText = null);
    }

    public interface IToastService
    {
        void ShowSimpleNotification(string message);
    }

    /// <summary>
    /// State of the soft keyboard of a page.
    /// </summary>
    public class Keyboard : Frame
    {
        private bool _editing;

        public bool Editing
        {
            get { return _editing; }
            set { if (_editing != value) { _editing = value; FirePropertyChanged(nameof(Editing)); } }
        }
    }

    public interface IBindingContext
    {
        object GetSubFrameByName(string name);
    }
}
