/*
 * Checks strings only for the textual shape of MAC and IPv4 addresses, using anchored regular
 * expressions. Null input returns false before any regex runs.
 */
using System.Text.RegularExpressions;

/// <summary>
/// Contains all validation classes.
/// </summary>
public class DT_ValidationUtils
{
    /// <summary>
    /// Represents string based validation.
    /// </summary>
    public class Str
    {
        /// <summary>
        /// Verifies if an mac address is in the valid format.
        /// </summary>
        /// <param name="mac">The mac address to verify.</param>
        /// <returns>True if mac address is in a valid format.</returns>
        public static bool IsMac(string mac)
        {
            if (mac == null) return false;

            // Accepts exactly 12 hex digits in three forms: colon pairs, hyphen pairs, or no
            // separator. "00:1A:2b:3C:4d:5E" and "001A2B3C4D5E" match. Mixed separators such as
            // "00:1A-2B:3C:4D:5E" do not match.
            Regex regex = new Regex(@"^(?:(?:[0-9a-fA-F]{2}:){5}[0-9a-fA-F]{2}|(?:[0-9a-fA-F]{2}-){5}[0-9a-fA-F]{2}|(?:[0-9a-fA-F]{2}){5}[0-9a-fA-F]{2})$");

            return regex.IsMatch(mac);
        }

        /// <summary>
        /// Verifies if an ip address is in the valid format.
        /// </summary>
        /// <param name="ip">The ip address to verify.</param>
        /// <returns>True if ip address is in a valid format.</returns>
        public static bool IsIP(string ip)
        {
            if (ip == null) return false;

            Regex regex = new Regex(@"^[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}$");

            return regex.IsMatch(ip);
        }
    }

}
