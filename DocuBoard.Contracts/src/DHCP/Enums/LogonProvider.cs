namespace DocuBoard.Contracts.DHCP.Enums
{
    /// <summary>
    /// Specifies the logon provider used when connecting to a DHCP server.
    /// </summary>
    public enum LogonProvider : int
    {
        /// <summary>
        /// LOGON32_PROVIDER_DEFAULT.
        /// </summary>
        Default = 0,

        /// <summary>
        /// The standard Windows NT 3.51 logon provider.
        /// </summary>
        WinNT35 = 1,

        /// <summary>
        /// The standard Windows NT 4.0 logon provider.
        /// </summary>
        WinNT40 = 2,

        /// <summary>
        /// The standard Windows 2000, Windows XP, and Windows Server 2003 logon provider.
        /// </summary>
        WinNT50 = 3
    }
}
