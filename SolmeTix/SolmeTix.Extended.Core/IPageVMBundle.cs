/*
 * Defines the page argument bundle and a dictionary-backed implementation. Values are stored as
 * given, and each getter returns a value of the exact type, otherwise parses its ToString text,
 * otherwise falls back to the default.
 */
using System;
using System.Collections.Generic;
using SolmeTix;

namespace SolmeTix.Extended.Core
{
    public interface IPageVMBundle
    {
        string GetString(string key, string defaultValue = null);
        bool GetBool(string key, bool defaultValue = false);
        int GetInt32(string key, int defaultValue);
        T GetEnum<T>(string key, T defaultValue) where T : struct;
        T GetAsJson<T>(string key);
        void SetString(string key, string value);
        void SetBool(string key, bool value);
        void SetAsJson(string key, object value);
        void Set(string key, object value);
    }

    /// <summary>
    /// Arguments and saved state of a page, kept as plain values.
    /// </summary>
    public class PageVMBundle : IPageVMBundle
    {
        /// <summary>
        /// Uses the default string comparer, so keys are case-sensitive; setting a key again
        /// overwrites it.
        /// </summary>
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        /// <summary>
        /// The scenario that shows the page.
        /// </summary>
        internal Scenario Scenario { get; set; }

        public string GetString(string key, string defaultValue = null)
        {
            // A stored null gives the default.
            return _values.TryGetValue(key, out var value) && value != null ? value.ToString() : defaultValue;
        }

        public bool GetBool(string key, bool defaultValue = false)
        {
            if (!_values.TryGetValue(key, out var value))
                return defaultValue;
            // A stored "True" or "true" gives true, while "yes" or null gives the default.
            return value is bool b ? b : bool.TryParse(value?.ToString(), out var parsed) ? parsed : defaultValue;
        }

        public int GetInt32(string key, int defaultValue)
        {
            if (!_values.TryGetValue(key, out var value))
                return defaultValue;
            // 5 or "5" gives 5; "5.0" gives the default.
            return value is int i ? i : int.TryParse(value?.ToString(), out var parsed) ? parsed : defaultValue;
        }

        public T GetEnum<T>(string key, T defaultValue) where T : struct
        {
            if (!_values.TryGetValue(key, out var value))
                return defaultValue;
            // A stored T is returned directly; anything else is parsed from its text, and null
            // gives the default.
            return value is T typed ? typed : value?.ToString().ParseToEnumOrDefault(defaultValue) ?? defaultValue;
        }

        public T GetAsJson<T>(string key)
        {
            // A value stored with Set is turned into text by ToString before it is deserialized.
            return GetString(key).OfJson<T>();
        }

        public void SetString(string key, string value)
        {
            _values[key] = value;
        }

        public void SetBool(string key, bool value)
        {
            _values[key] = value;
        }

        public void SetAsJson(string key, object value)
        {
            // Stored as JSON text, so GetString returns that text and GetAsJson reads it back.
            _values[key] = value.AsJson();
        }

        public void Set(string key, object value)
        {
            _values[key] = value;
        }
    }
}
