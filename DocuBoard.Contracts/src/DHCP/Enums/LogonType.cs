namespace DocuBoard.Contracts.DHCP.Enums
{
    /// <summary>
    /// Specifies the type of logon operation to perform.
    /// </summary>
    public enum LogonType : int
    {
        /// <summary>
        /// LOGON32_LOGON_INTERACTIVE.
        /// </summary>
        Interactive = 2,

        /// <summary>
        /// LOGON32_LOGON_NETWORK.
        /// </summary>
        Network = 3,

        /// <summary>
        /// LOGON32_LOGON_BATCH.
        /// </summary>
        Batch = 4,

        /// <summary>
        /// LOGON32_LOGON_SERVICE.
        /// </summary>
        Service = 5,

        /// <summary>
        /// LOGON32_LOGON_UNLOCK. 
        /// </summary>
        Unlock = 7,

        /// <summary>
        /// LOGON32_LOGON_NETWORK_CLEARTEXT.
        /// </summary>
        NetworkClearText = 8,

        /// <summary>
        /// LOGON32_LOGON_NEW_CREDENTIALS.
        /// </summary>
        NewCredentials = 9
    }
}
