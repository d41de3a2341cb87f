namespace DocuBoard.BL.SNMP
{
    /// <summary>
    /// Gives the SNMP helpers their settings; Telnetsrv is the service name of the Windows Telnet server.
    /// </summary>
    public class SettingsRepositoryProxy
    {
        public static SettingsRepositoryProxy Instance { get; } = new SettingsRepositoryProxy();

        public SettingsRepository SettingsRepository { get; } = new SettingsRepository();
    }

    public class SettingsRepository
    {
        public string Telnetsrv { get; set; } = "TlntSvr";
    }
}
