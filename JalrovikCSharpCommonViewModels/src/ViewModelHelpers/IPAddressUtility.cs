using System.Globalization;
using Jalrovik.CSharp.Common.Services;
using Jalrovik.CSharp.Common.ViewModels;

namespace WifiSetupToolViewModels.ViewModelHelpers
{
    /// <summary>
    /// Asks the device for its IPv4 address through the client tool (USB mode).
    /// </summary>
    public class IPAddressUtility
    {
        private readonly WifiSetupToolMainWindowViewModel mainVM;
        private LoggerService Log;

        public IPAddressUtility(WifiSetupToolMainWindowViewModel mainVM)
        {
            Log = new LoggerService(typeof(IPAddressUtility));
            this.mainVM = mainVM;
        }

        /// <summary>
        /// The dotted address of the last valid check
        /// </summary>
        public string DeviceIPAddress { get; private set; } = "";

        /// <summary>
        /// The result of the last check
        /// </summary>
        public bool IsIPAddressValid { get; private set; }

        /// <summary>
        /// The address as the device reports it: 8 hex digits, e.g. "C0A80064"
        /// </summary>
        public string GetIPAddressInString()
        {
            return mainVM.GetIPv4AddressInHex();
        }

        /// <summary>
        /// True when the text is 8 hex digits; DeviceIPAddress then holds the address they give,
        /// e.g. "C0A80064" gives "192.168.0.100".
        /// </summary>
        public bool IsIPAddressValidChecking(string ipAddressInHex)
        {
            uint value = 0;
            IsIPAddressValid = ipAddressInHex != null && ipAddressInHex.Length == 8 &&
                uint.TryParse(ipAddressInHex, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value);
            if (IsIPAddressValid)
            {
                DeviceIPAddress = string.Join(".", value >> 24, (value >> 16) & 0xFF, (value >> 8) & 0xFF, value & 0xFF);
                Log.Info("IsIPAddressValidChecking() " + DeviceIPAddress);
            }
            return IsIPAddressValid;
        }
    }
}
