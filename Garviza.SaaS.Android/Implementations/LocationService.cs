using System;
using System.Threading.Tasks;
using SolmeTix;
using SolmeTix.Maps.Core;

namespace Garviza.SaaS.Android.Implementations
{
    /// <summary>
    /// The stand-in device has no location provider, so no fix ever comes.
    /// </summary>
    [SolmeTix.Service]
    public class LocationService : ILocationService
    {
        public event Action StateChanged;

        public Task<Location> TryGetLocation(int timeout)
        {
            return Task.FromResult(new Location(double.NaN, double.NaN));
        }
    }
}
