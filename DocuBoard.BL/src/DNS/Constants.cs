namespace DocuBoard.BL.DNS
{
    /// <summary>
    /// Property names of the DnsServer PowerShell module's objects, the remoting endpoint and messages
    /// the DNS server reader uses.
    /// </summary>
    public static class Constants
    {
        public const string DnsServerConnectionUri = "http://{0}:5985/wsman";
        public const string DnsServerShellUri = "http://schemas.microsoft.com/powershell/Microsoft.PowerShell";
        public const string DnsServerNoSettingsFound = "The DNS server returned no settings.";

        public const string ServerName = "ComputerName";
        public const string ServerAddresses = "AllIPAddress";
        public const string ServerSetting = "ServerSetting";
        public const string ServerZone = "ServerZone";

        public const string BindSecondaries = "BindSecondaries";
        public const string BootMethod = "BootMethod";
        public const string EnableIPv6 = "EnableIPv6";
        public const string LocalNetPriority = "LocalNetPriority";
        public const string VersionMajor = "MajorVersion";
        public const string VersionMinor = "MinorVersion";
        public const string RoundRobin = "RoundRobin";
        public const string StrictFileParsing = "StrictFileParsing";

        public const string ZoneName = "ZoneName";
        public const string ZoneType = "ZoneType";
        public const string IsAutoCreated = "IsAutoCreated";
        public const string IsDsIntegrated = "IsDsIntegrated";
        public const string IsReverseLookupZone = "IsReverseLookupZone";
        public const string IsSigned = "IsSigned";

        public const string StQueryAnswered = "QueryStatistics";
        public const string TCPClientConnections = "TcpClientConnections";
        public const string TCPQueriesReceived = "TcpQueriesReceived";
        public const string TCPQueriesSent = "TcpQueriesSent";
        public const string TCPResponsesReceived = "TcpResponsesReceived";
        public const string TCPResponsesSent = "TcpResponsesSent";
        public const string UDPQueriesReceived = "UdpQueriesReceived";
        public const string UDPQueriesSent = "UdpQueriesSent";
        public const string UDPResponsesReceived = "UdpResponsesReceived";
        public const string UDPResponsesSent = "UdpResponsesSent";
    }

    /// <summary>
    /// The DnsServer module commands whose output the DNS server reader reads.
    /// </summary>
    public static class PowershellScripts
    {
        public static string DnsServerScript() => "Get-DnsServerSetting -All";

        public static string DnsServerSettingScript() => "Get-DnsServer";

        public static string DnsServerStatisticsScript() => "Get-DnsServerStatistics";
    }
}
