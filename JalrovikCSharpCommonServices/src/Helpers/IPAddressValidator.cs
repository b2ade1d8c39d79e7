using System.Net;
using System.Net.Sockets;

namespace Jalrovik.CSharp.Common.Helpers
{
    /// <summary>
    /// Helpers for device addresses as they are put into service URLs.
    /// </summary>
    public static class IPAddressValidator
    {
        /// <summary>
        /// Wraps an IPv6 address in brackets so that it can stand as the host of a URL; any other
        /// address or host name is returned unchanged.
        /// </summary>
        public static string WrapIP(string ip)
        {
            IPAddress address;
            if (IPAddress.TryParse(ip, out address) && address.AddressFamily == AddressFamily.InterNetworkV6)
            {
                return "[" + ip + "]";
            }
            return ip;
        }
    }
}
