/*
 * Reports the last known network reachability and raises an event when it changes.
 */
using System;

namespace SolmeTix.Network.Core
{
    public interface INetworkService
    {
        NetworkStatus LastNetworkStatus { get; }

        event Action StatusChanged;
    }

    public enum NetworkStatus
    {
        NotReachable,
        Reachable,
    }
}
