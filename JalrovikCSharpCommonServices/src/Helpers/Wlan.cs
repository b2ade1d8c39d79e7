namespace Jalrovik.CSharp.Common.Helpers.Wlan
{
    /// <summary>
    /// Authentication algorithms of a wireless network, numbered as Native Wifi's
    /// DOT11_AUTH_ALGORITHM; WPA3_WPA2_PSK (the WPA3/WPA2 transition mode) has no native number.
    /// </summary>
    public enum Dot11AuthAlgorithm : uint
    {
        IEEE80211_Open = 1,
        IEEE80211_SharedKey = 2,
        WPA = 3,
        WPA_PSK = 4,
        RSNA = 6,
        RSNA_PSK = 7,
        WPA3_SAE = 9,
        WPA3_WPA2_PSK = 0x80000001
    }

    /// <summary>
    /// Cipher algorithms of a wireless network, numbered as Native Wifi's DOT11_CIPHER_ALGORITHM.
    /// </summary>
    public enum Dot11CipherAlgorithm : uint
    {
        None = 0x00,
        TKIP = 0x02,
        CCMP = 0x04,
        WEP = 0x101
    }
}
