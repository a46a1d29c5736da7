using System;
using System.Threading.Tasks;

namespace SolmeTix.Maps.Core
{
    public interface ILocationService
    {
        event Action StateChanged;

        /// <summary>
        /// The device's location, or an Undefined one when none came within timeout.
        /// </summary>
        Task<Location> TryGetLocation(int timeout);
    }
}
