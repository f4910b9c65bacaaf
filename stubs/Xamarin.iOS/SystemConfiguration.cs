// Stand-in for Xamarin.iOS SystemConfiguration: only the members Renbevio's iOS code uses; the device and its screen are simulated.
using System;

namespace SystemConfiguration
{
    [Flags]
    public enum NetworkReachabilityFlags : uint
    {
        TransientConnection = 1 << 0,
        Reachable = 1 << 1,
        ConnectionRequired = 1 << 2,
        ConnectionOnTraffic = 1 << 3,
        InterventionRequired = 1 << 4,
        ConnectionOnDemand = 1 << 5,
        IsLocalAddress = 1 << 16,
        IsDirect = 1 << 17,
        IsWWAN = 1 << 18,
    }

    /// <summary>
    /// Reachability of a host: every host is reachable as the simulated device's network is
    /// (DeviceFlags, Wi-Fi by default; a host may change it).
    /// </summary>
    public class NetworkReachability : IDisposable
    {
        public NetworkReachability(string address)
        {
            Address = address;
        }

        /// <summary>
        /// For a host: the state of the device's network.
        /// </summary>
        public static NetworkReachabilityFlags DeviceFlags { get; set; } = NetworkReachabilityFlags.Reachable;

        public string Address { get; }

        public bool TryGetFlags(out NetworkReachabilityFlags flags)
        {
            flags = DeviceFlags;
            return true;
        }

        public void Dispose()
        {
        }
    }
}
