/*
 * Gives a device id that a first read creates and later reads return from the same preferences
 * file AppKeyValueStore uses, and reports the device as a phone.
 */
using System;
using Android.App;
using Android.Content;
using SolmeTix.Device.Core;

namespace SolmeTix.Android
{
    /// <summary>
    /// A phone whose id is made on first use and kept in the app's preferences.
    /// </summary>
    [Service]
    public class DeviceService : IDeviceService
    {
        private const string DeviceIdKey = "DeviceId";

        public string DeviceId
        {
            get
            {
                var preferences = Application.Context.GetSharedPreferences(AppKeyValueStore.PreferencesName, FileCreationMode.Private);
                var id = preferences.GetString(DeviceIdKey, null);
                if (id == null)
                {
                    // Format N gives 32 hex digits without hyphens; the id is written straight to
                    // the preferences, so AppKeyValueStore's ValueChanged is not raised for it.
                    id = Guid.NewGuid().ToString("N");
                    preferences.Edit().PutString(DeviceIdKey, id).Apply();
                }
                return id;
            }
        }

        public DeviceType DeviceType
        {
            get { return DeviceType.Phone; }
        }
    }
}
