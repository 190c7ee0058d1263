using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace selvoTra.OnCall.Client
{
    public static class NetworkHelper
    {
        /// <summary>
        /// The first IPv4 address of an interface that is up and not the loopback; the loopback
        /// address when there is none.
        /// </summary>
        public static IPAddress GetCurrentIPv4Address()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .SelectMany(n => n.GetIPProperties().UnicastAddresses)
                .Select(a => a.Address)
                .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork) ?? IPAddress.Loopback;
        }
    }
}
