using System.Text.RegularExpressions;

namespace Jalrovik.CSharp.Common.ViewModelHelpers
{
    /// <summary>
    /// Checks the keys typed on the access point settings page.
    /// </summary>
    public class InputValidators
    {
        /// <summary>
        /// A WEP key: 5 or 13 printable ASCII characters, or 10 or 26 hex digits.
        /// </summary>
        public bool WEPValidator(string key)
        {
            return key != null && Regex.IsMatch(key, @"^([\x20-\x7E]{5}|[\x20-\x7E]{13}|[0-9A-Fa-f]{10}|[0-9A-Fa-f]{26})\z");
        }

        /// <summary>
        /// A WPA pre-shared key: 8 to 63 printable ASCII characters, or 64 hex digits.
        /// </summary>
        public bool PresharedKeyValidator(string key)
        {
            return key != null && Regex.IsMatch(key, @"^([\x20-\x7E]{8,63}|[0-9A-Fa-f]{64})\z");
        }
    }
}
