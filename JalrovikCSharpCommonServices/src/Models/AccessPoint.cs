using Jalrovik.CSharp.Common.Helpers.Wlan;

namespace Jalrovik.CSharp.Common.Models
{
    /// <summary>
    /// A wireless access point: as the device or the PC sees it, or as the user typed it, with the
    /// security settings and keys that are sent to the device.
    /// </summary>
    public class AccessPoint
    {
        public string SSID { get; set; }
        /// <summary>
        /// Twelve zeros mark a network that the user typed.
        /// </summary>
        public string BSSID { get; set; } = "000000000000";
        public Dot11AuthAlgorithm Security { get; set; }
        public Dot11CipherAlgorithm Encryption { get; set; }
        public int NetworkAuthIndex { get; set; }
        public int EncryptionIndex { get; set; }
        public int WepEncrptionIndex { get; set; }
        public string WEPKey { get; set; }
        public string PreSharedKey { get; set; }

        /// <summary>
        /// Signal strength in dBm, as the list's icon shows it.
        /// </summary>
        public int SignalStrength { get; set; }

        public string NetworkAuthenticationText
        {
            get { return Security.ToString(); }
        }

        public string EncryptionText
        {
            get { return Encryption.ToString(); }
        }
    }
}
