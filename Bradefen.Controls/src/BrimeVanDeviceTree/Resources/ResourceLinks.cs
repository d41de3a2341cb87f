/*
 * Each icon property builds a new Uri on every read from a file name under
 * BrimeVanDeviceTree/Resources/Images. Renaming or moving an image file means changing its string
 * here, and a wrong name only shows up when the image is loaded.
 */
using System;

namespace BrimeVanDeviceTree.Resources
{
    /// <summary>
    /// Pack URIs for the tree's icons, all taken from the Bradefen.Controls assembly.
    /// </summary>
    internal class ResourceLinks
    {
        /// <summary>
        /// The file name is appended without escaping; for example, "Windows.png" yields a pack URI
        /// ending in /Resources/Images/Windows.png inside the Bradefen.Controls assembly.
        /// </summary>
        private static Uri CreateUri(string resourceName) => new Uri($"pack://application:,,,/Bradefen.Controls;Component/BrimeVanDeviceTree/Resources/Images/{resourceName}");
      

        public static Uri Windows => CreateUri("Windows.png");
        public static Uri Linux => CreateUri("Linux.png");
        public static Uri Mac => CreateUri("Mac.png");

        public static Uri DHCP => CreateUri("DHCP-Server.png");
        public static Uri DNS => CreateUri("DNS.png");
        public static Uri Exchange => CreateUri("Exchange_Server.png");
        public static Uri HyperV => CreateUri("Hyper-V.png");
        public static Uri EvteTo => CreateUri("EvteTo-Server.png");
        public static Uri Sql => CreateUri("SQL_Server.png");
        public static Uri Snmp => CreateUri("SNMP.png");
        public static Uri IIS => CreateUri("InternetInformationServices.png");
        public static Uri Backup => CreateUri("Backups.png");
        public static Uri Veeam => CreateUri("Veeam.png");
        public static Uri Symantec => CreateUri("Symantec.png");
        public static Uri Acronis => CreateUri("Acronis.png");
        public static Uri Arcserve => CreateUri("Arcserve.png");
      
        public static Uri HDD => CreateUri("HDD.png");
    }
}
