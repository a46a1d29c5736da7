using System;

namespace SolmeTix.Device.Core
{
    /// <summary>
    /// Strings kept on the device across runs; a missing key reads as null.
    /// </summary>
    public interface IAppKeyValueStore
    {
        string this[string key] { get; set; }

        /// <summary>
        /// Raised with the key whose value was set.
        /// </summary>
        event Action<string> ValueChanged;
    }
}
