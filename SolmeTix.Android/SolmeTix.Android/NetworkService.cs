using System;
using SolmeTix.Network.Core;

namespace SolmeTix.Android
{
    /// <summary>
    /// The stand-in device is always online.
    /// </summary>
    [Service]
    public class NetworkService : INetworkService
    {
        public NetworkStatus LastNetworkStatus
        {
            get { return NetworkStatus.Reachable; }
        }

        public event Action StatusChanged;
    }
}
