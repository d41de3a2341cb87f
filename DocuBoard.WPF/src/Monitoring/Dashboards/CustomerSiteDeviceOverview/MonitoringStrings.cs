namespace DocuBoard.WPF.Resources
{
    /// <summary>Texts of the monitoring views.</summary>
    public static class MonitoringStrings
    {
        public static string MonitoringControlViewModel_LoadRows_Keine_Kontakt => LocalizedStrings.MonitoringControlViewModel_LoadRows_Keine_Kontakt;
    }
}
