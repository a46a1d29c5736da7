/*
 * Stores string values under string keys in the private SolmeTix shared preferences, the same file
 * DeviceService opens through PreferencesName; each write is applied and then announced through
 * ValueChanged with its key.
 */
using System;
using Android.App;
using Android.Content;
using SolmeTix.Device.Core;

namespace SolmeTix.Android
{
    /// <summary>
    /// The app's shared preferences.
    /// </summary>
    [Service]
    public class AppKeyValueStore : IAppKeyValueStore
    {
        internal const string PreferencesName = "SolmeTix";

        private readonly ISharedPreferences _preferences = Application.Context.GetSharedPreferences(PreferencesName, FileCreationMode.Private);

        public event Action<string> ValueChanged;

        public string this[string key]
        {
            get { return _preferences.GetString(key, null); }
            set
            {
                var editor = _preferences.Edit();
                // A null value removes the key, so the getter then gives null, as for a key never
                // set.
                if (value == null)
                    editor.Remove(key);
                else
                    editor.PutString(key, value);
                editor.Apply();
                ValueChanged?.Invoke(key);
            }
        }
    }
}
