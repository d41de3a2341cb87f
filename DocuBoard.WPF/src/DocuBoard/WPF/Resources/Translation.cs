namespace DocuBoard.WPF
{
    /// <summary>
    /// Texts of the Bitdefender and G DATA views.
    /// </summary>
    public static class Translation
    {
        public static string BDImportCompanyErrorNoCompanies => "Es wurden keine Firmen zum Importieren gefunden.";
        public static string BDImportCompanyErrorNoInstallPackage => "Es wurde kein Installationspaket gefunden.";
        public static string BDImportCompanyInstallLinksWindowTitle => "Installationslinks der Firmen importieren";
        public static string BDImportNoCreatedCompanies => "Es wurden keine angelegten Firmen gefunden.";
        public static string BDMessageManagerErrorCaption => "Fehler";
        public static string GDataSecurityDashboardViewModel_GDataSecurityDashboardViewModel_Bedrohungsmanagement => "Bedrohungsmanagement";
        public static string GDataSecurityDashboardViewModel_Realease_Achtung => "Achtung";
        public static string GDataSecurityDashboardViewModel_WebContentControlHeader_Anfragen___0__ => "Anfragen ({0})";
    }
}
