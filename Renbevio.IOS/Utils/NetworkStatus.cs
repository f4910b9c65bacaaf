/*
 * Three network reachability states; NotReachable, declared first, is the enum's default value
 * zero.
 */
namespace Renbevio.IOS.Utils
{
    using System.Net.Sockets;

    using Foundation;
    using UIKit;
    using ObjCRuntime;

    /// <summary>
    /// Network status.
    /// </summary>
    public enum NetworkStatus
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaWiFiNetwork
    }
}
