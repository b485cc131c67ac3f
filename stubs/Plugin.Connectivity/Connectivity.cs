// Stands in for the Xam.Plugin.Connectivity package (Plugin.Connectivity). A small stand-in: the
// connection types come from this machine's network interfaces that are up.
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using Plugin.Connectivity.Abstractions;

namespace Plugin.Connectivity.Abstractions
{
    public enum ConnectionType { WiFi, Desktop }

    public sealed class ConnectivityImplementation
    {
        /// <summary>WiFi for an up wireless interface, Desktop for any other up interface (loopback, ethernet).</summary>
        public IEnumerable<ConnectionType> ConnectionTypes
            => NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up || n.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                .Select(n => n.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 ? ConnectionType.WiFi : ConnectionType.Desktop)
                .Distinct()
                .ToList();
    }
}

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        public static ConnectivityImplementation Current { get; } = new ConnectivityImplementation();
    }
}
