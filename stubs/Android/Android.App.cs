// Stand-in for Android.App: the application, activities started on the main loop, services, dialogs that keep what they show, and recorded notifications.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ApplicationAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public bool MainLauncher { get; set; }
        public string Label { get; set; }
        public string Theme { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ServiceAttribute : Attribute
    {
    }

    public class Application : ContextWrapper
    {
        private static Application _current;
        private readonly List<IActivityLifecycleCallbacks> _callbacks = new List<IActivityLifecycleCallbacks>();

        public Application(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
            _current = this;
        }

        public static Context Context
        {
            get { return _current; }
        }

        /// <summary>
        /// Posts to the main loop.
        /// </summary>
        public static SynchronizationContext SynchronizationContext
        {
            get { return Looper.MainLooper.SynchronizationContext; }
        }

        public virtual void OnCreate()
        {
        }

        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback)
        {
            lock (_callbacks)
                _callbacks.Add(callback);
        }

        internal static void Dispatch(Action<IActivityLifecycleCallbacks> call)
        {
            var app = _current;
            if (app == null)
                return;
            IActivityLifecycleCallbacks[] callbacks;
            lock (app._callbacks)
                callbacks = app._callbacks.ToArray();
            foreach (var callback in callbacks)
                call(callback);
        }

        public interface IActivityLifecycleCallbacks
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);
            void OnActivityResumed(Activity activity);
            void OnActivityDestroyed(Activity activity);
            void OnActivityPaused(Activity activity) { }
            void OnActivityStopped(Activity activity) { }
        }
    }

    /// <summary>
    /// Created by StartActivity on the main loop; Finish destroys it there. Its layout is not
    /// inflated: a view looked up by id is made on first lookup and kept.
    /// </summary>
    public class Activity : ContextWrapper
    {
        // Touched on the main loop only.
        private static readonly List<Activity> _alive = new List<Activity>();
        private ViewGroup _content;

        public Activity()
        {
        }

        public Activity(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public Intent Intent { get; set; }

        public bool IsFinishing { get; private set; }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
            Application.Dispatch(x => x.OnActivityCreated(this, savedInstanceState));
        }

        protected virtual void OnDestroy()
        {
            Application.Dispatch(x => x.OnActivityDestroyed(this));
        }

        protected virtual void OnPause()
        {
            Application.Dispatch(x => x.OnActivityPaused(this));
        }

        protected virtual void OnStop()
        {
            Application.Dispatch(x => x.OnActivityStopped(this));
        }

        /// <summary>
        /// The options menu, made right after OnCreate as Android does.
        /// </summary>
        public IMenu OptionsMenu { get; private set; }

        public virtual bool OnCreateOptionsMenu(IMenu menu)
        {
            return true;
        }

        /// <summary>
        /// The Back key; it finishes the activity unless the activity handles it.
        /// </summary>
        public virtual void OnBackPressed()
        {
            Finish();
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (_content ?? (_content = new ViewGroup(this))).FindViewById<T>(id);
        }

        public virtual void Finish()
        {
            if (IsFinishing)
                return;
            IsFinishing = true;
            // As on Android, it is destroyed after the activity started with it comes up: behind
            // what the main loop holds once this turn ends.
            Looper.MainLooper.Post(() => Looper.MainLooper.Post(() =>
            {
                _alive.Remove(this);
                OnDestroy();
            }));
        }

        /// <summary>
        /// With ReorderToFront a running activity of the intent's class comes to the front instead
        /// of a new one.
        /// </summary>
        internal static void Launch(Intent intent)
        {
            Looper.MainLooper.Post(() =>
            {
                var running = _alive.LastOrDefault(x => x.GetType() == intent.ComponentType && !x.IsFinishing);
                if (running != null && intent.Flags.HasFlag(ActivityFlags.ReorderToFront))
                {
                    Application.Dispatch(x => x.OnActivityResumed(running));
                    return;
                }
                var activity = (Activity)Activator.CreateInstance(intent.ComponentType);
                activity.Intent = intent;
                _alive.Add(activity);
                activity.OnCreate(null);
                if (activity.IsFinishing)
                    return;
                activity.OnCreateOptionsMenu(activity.OptionsMenu = new Menu());
                Application.Dispatch(x => x.OnActivityResumed(activity));
            });
        }

        /// <summary>
        /// The Home key, pressed on the main loop: the app goes to the background, so each running
        /// activity is paused and stopped (here no activity is stopped while another covers it).
        /// </summary>
        public static void PressHome()
        {
            foreach (var activity in _alive.Where(x => !x.IsFinishing).ToArray())
            {
                activity.OnPause();
                activity.OnStop();
            }
        }
    }

    public enum StartCommandResult
    {
        Sticky = 1,
        NotSticky = 2,
        RedeliverIntent = 3,
    }

    [Flags]
    public enum StartCommandFlags
    {
        Redelivery = 1,
        Retry = 2,
    }

    /// <summary>
    /// A service runs from its creation until StopService names its class.
    /// </summary>
    public abstract class Service : ContextWrapper
    {
        private static readonly List<Service> _running = new List<Service>();
        private static int _startId;
        private int? _foregroundId;
        private Intent _lastIntent;
        private StartCommandResult _lastResult;

        protected Service()
        {
            lock (_running)
                _running.Add(this);
        }

        public abstract IBinder OnBind(Intent intent);

        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            return StartCommandResult.Sticky;
        }

        public virtual void OnCreate()
        {
        }

        public virtual void OnDestroy()
        {
        }

        /// <summary>
        /// A new id cancels the notification shown under the previous one.
        /// </summary>
        public void StartForeground(int id, Notification notification)
        {
            if (_foregroundId != null && _foregroundId != id)
                ((NotificationManager)GetSystemService(NotificationService)).Cancel(_foregroundId.Value);
            _foregroundId = id;
            ((NotificationManager)GetSystemService(NotificationService)).Notify(id, notification);
        }

        /// <summary>
        /// On the main loop: creates the intent's service and runs its OnCreate unless one runs,
        /// then runs its OnStartCommand with the intent.
        /// </summary>
        internal static void Start(Intent intent)
        {
            Looper.MainLooper.Post(() =>
            {
                Service service;
                lock (_running)
                    service = _running.FirstOrDefault(x => x.GetType() == intent.ComponentType);
                if (service == null)
                {
                    service = (Service)Activator.CreateInstance(intent.ComponentType);
                    service.OnCreate();
                }
                service._lastIntent = intent;
                service._lastResult = service.OnStartCommand(intent, 0, ++_startId);
            });
        }

        /// <summary>
        /// As the system does when it kills a started service's process and restarts it, on the
        /// calling (main) thread: the service is stopped, standing in for the process's end, and
        /// unless its last start returned NotSticky it is created again and started with its last
        /// intent (RedeliverIntent) or with a null one (Sticky).
        /// </summary>
        public static void Restart(Type type)
        {
            Service killed;
            lock (_running)
                killed = _running.FirstOrDefault(x => x.GetType() == type);
            if (!Stop(type) || killed._lastResult == StartCommandResult.NotSticky)
                return;
            var service = (Service)Activator.CreateInstance(type);
            service.OnCreate();
            service._lastIntent = killed._lastResult == StartCommandResult.RedeliverIntent ? killed._lastIntent : null;
            service._lastResult = service.OnStartCommand(service._lastIntent, service._lastIntent == null ? 0 : StartCommandFlags.Redelivery, ++_startId);
        }

        internal static bool Stop(Type type)
        {
            Service[] stopped;
            lock (_running)
            {
                stopped = _running.Where(x => x.GetType() == type).ToArray();
                _running.RemoveAll(stopped.Contains);
            }
            foreach (var service in stopped)
            {
                if (service._foregroundId != null)
                    ((NotificationManager)service.GetSystemService(NotificationService)).Cancel(service._foregroundId.Value);
                service.OnDestroy();
            }
            return stopped.Length > 0;
        }
    }

    /// <summary>
    /// Keeps whether it shows; Showing lists the dialogs shown and not dismissed.
    /// </summary>
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        private static readonly List<Dialog> _showing = new List<Dialog>();
        private IDialogInterfaceOnDismissListener _onDismiss;

        public Dialog(Context context)
        {
            Context = context;
        }

        public static IReadOnlyList<Dialog> Showing
        {
            get { lock (_showing) return _showing.ToArray(); }
        }

        public Context Context { get; }

        public bool IsShowing { get; private set; }

        public bool RequestWindowFeature(int featureId)
        {
            return true;
        }

        public void SetOnDismissListener(IDialogInterfaceOnDismissListener listener)
        {
            _onDismiss = listener;
        }

        public void Show()
        {
            if (IsShowing)
                return;
            IsShowing = true;
            lock (_showing)
                _showing.Add(this);
        }

        public void Dismiss()
        {
            if (!IsShowing)
                return;
            IsShowing = false;
            lock (_showing)
                _showing.Remove(this);
            _onDismiss?.OnDismiss(this);
        }
    }

    public enum DialogButtonType
    {
        Neutral = -3,
        Negative = -2,
        Positive = -1,
    }

    /// <summary>
    /// Keeps its title, message and buttons; PressButton does what a tap on the button does.
    /// </summary>
    public class AlertDialog : Dialog
    {
        private readonly Dictionary<DialogButtonType, (string Text, EventHandler<DialogClickEventArgs> Handler)> _buttons = new Dictionary<DialogButtonType, (string, EventHandler<DialogClickEventArgs>)>();

        protected AlertDialog(Context context) : base(context)
        {
        }

        public string Title { get; private set; }

        public string Message { get; private set; }

        public IReadOnlyDictionary<DialogButtonType, string> Buttons
        {
            get { return _buttons.ToDictionary(x => x.Key, x => x.Value.Text); }
        }

        /// <summary>
        /// Runs the button's handler, then dismisses the dialog.
        /// </summary>
        public void PressButton(DialogButtonType which)
        {
            _buttons[which].Handler?.Invoke(this, new DialogClickEventArgs((int)which));
            Dismiss();
        }

        public class Builder
        {
            private readonly AlertDialog _dialog;

            public Builder(Context context)
            {
                _dialog = new AlertDialog(context);
            }

            public Builder SetTitle(string title)
            {
                _dialog.Title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                _dialog.Message = message;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                _dialog._buttons[DialogButtonType.Positive] = (text, handler);
                return this;
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                _dialog._buttons[DialogButtonType.Negative] = (text, handler);
                return this;
            }

            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                _dialog._buttons[DialogButtonType.Neutral] = (text, handler);
                return this;
            }

            public AlertDialog Create()
            {
                return _dialog;
            }
        }
    }

    public enum NotificationImportance
    {
        High = 4,
    }

    public class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
            Id = id;
            Name = name;
            Importance = importance;
        }

        public string Id { get; }

        public string Name { get; }

        public NotificationImportance Importance { get; }

        public Android.Net.Uri Sound { get; private set; }

        public void SetSound(Android.Net.Uri sound, Android.Media.AudioAttributes audioAttributes)
        {
            Sound = sound;
        }
    }

    /// <summary>
    /// What a notification builder set.
    /// </summary>
    public class Notification : Java.Lang.Object
    {
        public string ChannelId { get; internal set; }
        public string Title { get; internal set; }
        public string Text { get; internal set; }
        public string BigText { get; internal set; }
        public int SmallIcon { get; internal set; }
        public int Color { get; internal set; }
        public int Visibility { get; internal set; }
        public int Priority { get; internal set; }
        public string Category { get; internal set; }
        public bool Ongoing { get; internal set; }
        public string Group { get; internal set; }
        public Android.Net.Uri Sound { get; internal set; }
        public PendingIntent ContentIntent { get; internal set; }
        public PendingIntent FullScreenIntent { get; internal set; }
        public List<(int Icon, string Title, PendingIntent Intent)> Actions { get; } = new List<(int, string, PendingIntent)>();
    }

    /// <summary>
    /// Records its channels and the notifications posted and not cancelled.
    /// </summary>
    public class NotificationManager : Java.Lang.Object
    {
        private readonly Dictionary<string, NotificationChannel> _channels = new Dictionary<string, NotificationChannel>();
        private readonly Dictionary<int, Notification> _notifications = new Dictionary<int, Notification>();

        public IReadOnlyDictionary<int, Notification> Notifications
        {
            get { lock (_notifications) return new Dictionary<int, Notification>(_notifications); }
        }

        public NotificationChannel GetNotificationChannel(string channelId)
        {
            lock (_channels)
                return _channels.TryGetValue(channelId, out var channel) ? channel : null;
        }

        public void CreateNotificationChannel(NotificationChannel channel)
        {
            lock (_channels)
                _channels[channel.Id] = channel;
        }

        public void Notify(int id, Notification notification)
        {
            lock (_notifications)
                _notifications[id] = notification;
        }

        public void Cancel(int id)
        {
            lock (_notifications)
                _notifications.Remove(id);
        }
    }

    [Flags]
    public enum PendingIntentFlags
    {
        UpdateCurrent = 0x8000000,
    }

    public class PendingIntent : Java.Lang.Object
    {
        private PendingIntent(int requestCode, Intent intent)
        {
            RequestCode = requestCode;
            Intent = intent;
        }

        public int RequestCode { get; }

        public Intent Intent { get; }

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            return new PendingIntent(requestCode, intent);
        }
    }
}
