// Stand-in for Android.Content: contexts, intents with extras, shared preferences kept in a file of the app's data folder, resources and dialog callbacks.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Android.App;
using Android.Media;
using Android.OS;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags
    {
        ReorderToFront = 0x20000,
        NewTask = 0x10000000,
    }

    public enum FileCreationMode
    {
        Private = 0,
    }

    public abstract class Context : Java.Lang.Object
    {
        public const string AudioService = "audio";
        public const string NotificationService = "notification";
        public const string VibratorService = "vibrator";

        private static readonly Dictionary<string, Java.Lang.Object> _systemServices = new Dictionary<string, Java.Lang.Object>
        {
            { AudioService, new AudioManager() },
            { NotificationService, new NotificationManager() },
            { VibratorService, new Vibrator() },
        };
        private static readonly ConcurrentDictionary<string, SharedPreferences> _preferences = new ConcurrentDictionary<string, SharedPreferences>();
        private static readonly ConcurrentQueue<Intent> _outsideIntents = new ConcurrentQueue<Intent>();

        protected Context()
        {
        }

        protected Context(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public Android.Content.Res.AssetManager Assets { get; } = new Android.Content.Res.AssetManager();

        public Android.Content.Res.Resources Resources { get; } = new Android.Content.Res.Resources();

        /// <summary>
        /// Intents that name no activity of this app (such as a browser's ACTION_VIEW): the system
        /// would hand them to another app.
        /// </summary>
        public static IReadOnlyCollection<Intent> OutsideIntents
        {
            get { return _outsideIntents.ToArray(); }
        }

        /// <summary>
        /// Creates the intent's activity and runs its OnCreate on the main loop.
        /// </summary>
        public void StartActivity(Intent intent)
        {
            // An intent that names no class is only queued in OutsideIntents, and no other app is
            // started; Android would resolve it to another app's activity, or throw
            // ActivityNotFoundException when none matches.
            if (intent.ComponentType == null)
                _outsideIntents.Enqueue(intent);
            else
                Activity.Launch(intent);
        }

        public void StartService(Intent intent)
        {
            Service.Start(intent);
        }

        public void StartForegroundService(Intent intent)
        {
            Service.Start(intent);
        }

        public bool StopService(Intent intent)
        {
            return Service.Stop(intent.ComponentType);
        }

        public Java.Lang.Object GetSystemService(string name)
        {
            return _systemServices.TryGetValue(name, out var service) ? service : null;
        }

        /// <summary>
        /// Read from the file of that name in the app's data folder, where the SQLite file is too.
        /// </summary>
        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            // The mode is ignored, and the values are kept as JSON in the name plus .json under
            // the local application data folder, not as Android's XML under shared_prefs. As on
            // Android, each name gets one cached instance, shared by every context.
            return _preferences.GetOrAdd(name, x => new SharedPreferences(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), x + ".json")));
        }
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper()
        {
        }

        public ContextWrapper(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(Context packageContext, Type type)
        {
            ComponentType = type;
        }

        public string Action { get; }

        /// <summary>
        /// The activity or service class the intent names.
        /// </summary>
        public Type ComponentType { get; }

        public Android.Net.Uri Data { get; private set; }

        public ActivityFlags Flags { get; private set; }

        public Bundle Extras { get; private set; }

        public Intent SetData(Android.Net.Uri data)
        {
            Data = data;
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            (Extras ?? (Extras = new Bundle())).PutString(name, value);
            return this;
        }

        public string GetStringExtra(string name)
        {
            return Extras?.GetString(name);
        }
    }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor Remove(string key);
        void Apply();
    }

    internal class SharedPreferences : ISharedPreferences
    {
        private readonly ConcurrentDictionary<string, string> _values;
        private readonly string _path;

        public SharedPreferences(string path)
        {
            _path = path;
            _values = File.Exists(path) ? JsonSerializer.Deserialize<ConcurrentDictionary<string, string>>(File.ReadAllText(path)) : new ConcurrentDictionary<string, string>();
        }

        public string GetString(string key, string defValue)
        {
            return _values.TryGetValue(key, out var value) ? value : defValue;
        }

        public ISharedPreferencesEditor Edit()
        {
            return new Editor(this);
        }

        /// <summary>
        /// Keeps the changes until Apply writes them, and the file with them.
        /// </summary>
        private class Editor : ISharedPreferencesEditor
        {
            private readonly SharedPreferences _preferences;
            private readonly List<Action> _changes = new List<Action>();

            public Editor(SharedPreferences preferences)
            {
                _preferences = preferences;
            }

            public ISharedPreferencesEditor PutString(string key, string value)
            {
                _changes.Add(() => _preferences._values[key] = value);
                return this;
            }

            public ISharedPreferencesEditor Remove(string key)
            {
                _changes.Add(() => _preferences._values.TryRemove(key, out _));
                return this;
            }

            /// <summary>
            /// Unlike Android's apply, which writes to disk in the background, this replays the
            /// queued puts and removes in call order and writes the whole file before returning, so
            /// a later put of the same key wins.
            /// </summary>
            public void Apply()
            {
                lock (_preferences)
                {
                    _changes.ForEach(x => x());
                    Directory.CreateDirectory(Path.GetDirectoryName(_preferences._path));
                    File.WriteAllText(_preferences._path, JsonSerializer.Serialize(_preferences._values));
                }
                _changes.Clear();
            }
        }
    }

    public interface IDialogInterface
    {
    }

    public interface IDialogInterfaceOnDismissListener
    {
        void OnDismiss(IDialogInterface dialog);
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; }
    }
}

namespace Android.Content.Res
{
    public class AssetManager : Java.Lang.Object
    {
    }

    /// <summary>
    /// No resource tables are loaded here: a string reads as its resource id and a color as opaque
    /// black.
    /// </summary>
    public class Resources : Java.Lang.Object
    {
        public string GetString(int id)
        {
            // An id of 255 gives "0x000000ff"; Android throws Resources.NotFoundException for an
            // id with no string.
            return "0x" + id.ToString("x8");
        }

        public int GetColor(int id)
        {
            return unchecked((int)0xFF000000);
        }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Portrait = 1,
    }

    [Flags]
    public enum ConfigChanges
    {
        Orientation = 128,
        ScreenSize = 1024,
    }
}
