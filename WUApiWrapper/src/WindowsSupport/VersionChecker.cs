using System;

namespace WUApiWrapper.WindowsSupport
{
    /// <summary>
    /// Checks the running OS version against fixed version thresholds.
    /// </summary>
    static class VersionChecker
    {
        static readonly private Version Win7Version = new Version(6, 1, 0, 0);
        static readonly private Version Win8Version = new Version(6, 2, 0, 0);
        static readonly private Version Win81Version = new Version(6, 3, 0, 0);
        static readonly private Version Win10Version = new Version(10, 0, 0, 0);
        /// <summary>
        /// Build 22000 marks the boundary between the two 10.0 checks.
        /// </summary>
        static readonly private Version Win11Version = new Version(10, 0, 22000, 0);

        public static bool IsWindows()
        {
            return Environment.OSVersion.Platform == PlatformID.Win32NT;
        }
        /// <summary>
        /// Gets a value indicating whether the application is currently running on Windows 7.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the application is running on Windows 7; otherwise, <c>false</c>.
        /// </value>
        public static bool IsWindows7()
        {
            return IsWindows() &&
                   Environment.OSVersion.Version >= Win7Version &&
                   Environment.OSVersion.Version < Win8Version;
        }

        /// <summary>
        /// Gets a value indicating whether the application is currently running on Windows 8.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the application is running on Windows 8; otherwise, <c>false</c>.
        /// </value>
        public static bool IsWindows8()
        {
            return IsWindows() &&
                   Environment.OSVersion.Version >= Win8Version &&
                   Environment.OSVersion.Version < Win81Version;
        }

        /// <summary>
        /// Gets a value indicating whether the application is currently running on Windows 8.1.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the application is running on Windows 8.1; otherwise, <c>false</c>.
        /// </value>
        public static bool IsWindows81()
        {
            return IsWindows() &&
                   Environment.OSVersion.Version >= Win81Version &&
                   Environment.OSVersion.Version < Win10Version;
        }

        /// <summary>
        /// Despite its name, this returns false on builds at or above 22000, because the range has
        /// an upper bound.
        /// </summary>
        public static bool IsWindows10OrLater()
        {
            return IsWindows() && Environment.OSVersion.Version >= Win10Version && Environment.OSVersion.Version < Win11Version;
        }

        public static bool IsWindows11OrLater()
        {
            // Open-ended: true for every version at or above build 22000.
            return IsWindows() &&
                   Environment.OSVersion.Version >= Win11Version;
        }

        /// <summary>
        /// Compares only the version number and does not check the platform.
        /// </summary>
        public static bool Supported(Version version) => Environment.OSVersion.Version >= version;

    }
}
