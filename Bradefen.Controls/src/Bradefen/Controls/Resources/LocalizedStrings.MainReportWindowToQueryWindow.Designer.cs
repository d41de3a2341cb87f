namespace Bradefen.Controls.Resources {
    public partial class LocalizedStrings {        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kopieren ähnelt.
        /// </summary>
        public static string MainReportWindow_Kopieren {
            get {
                return ResourceManager.GetString("MainReportWindow_Kopieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Report Drucken ähnelt.
        /// </summary>
        public static string MainReportWindow_ReportDrucken {
            get {
                return ResourceManager.GetString("MainReportWindow_ReportDrucken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nein ähnelt.
        /// </summary>
        public static string Nein {
            get {
                return ResourceManager.GetString("Nein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ok ähnelt.
        /// </summary>
        public static string Ok {
            get {
                return ResourceManager.GetString("Ok", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dieses Verzeichnis Existiert Nicht Bitte Geben Sie Ein Gültiges Verzeichnis An ähnelt.
        /// </summary>
        public static string PdfExportPath_DiesesVerzeichnisExistiertNichtBitteGebenSieEinGültigesVerzeichnisAn {
            get {
                return ResourceManager.GetString("PdfExportPath_DiesesVerzeichnisExistiertNichtBitteGebenSieEinGültigesVerzeichnisAn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bereich Auswählen ähnelt.
        /// </summary>
        public static string PrintSettingsViewModel_AvailableRanges_BereichAuswählen {
            get {
                return ResourceManager.GetString("PrintSettingsViewModel_AvailableRanges_BereichAuswählen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Ausgewählte Drucker {0} Ist Nicht Mehr Vorhanden {1} Möchten Sie Trotzdem Diese Einstellungen Für Standarddrucker Speichern ähnelt.
        /// </summary>
        public static string PrintSettingsViewModel_RefreshSettings_DerAusgewählteDrucker0IstNichtMehrVorhanden1MöchtenSieTrotzdemDieseEinstellungenFürStandarddruckerSpeichern {
            get {
                return ResourceManager.GetString("PrintSettingsViewModel_RefreshSettings_DerAusgewählteDrucker0IstNichtMehrVorhanden1MöchtenSieTrotzdemDieseEinstellungenFürStandarddruckerSpeichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Falscher Druckername ähnelt.
        /// </summary>
        public static string PrintSettingsViewModel_RefreshSettings_FalscherDruckername {
            get {
                return ResourceManager.GetString("PrintSettingsViewModel_RefreshSettings_FalscherDruckername", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler Beim Speichern ähnelt.
        /// </summary>
        public static string PrintSettingsViewModel_Save_FehlerBeimSpeichern {
            get {
                return ResourceManager.GetString("PrintSettingsViewModel_Save_FehlerBeimSpeichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Printersettings Wurden Nicht Gespeichert {0}{1} ähnelt.
        /// </summary>
        public static string PrintSettingsViewModel_Save_PrintersettingsWurdenNichtGespeichert01 {
            get {
                return ResourceManager.GetString("PrintSettingsViewModel_Save_PrintersettingsWurdenNichtGespeichert01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichere Query ähnelt.
        /// </summary>
        public static string QueryViewModel_Save_SpeichereQuery {
            get {
                return ResourceManager.GetString("QueryViewModel_Save_SpeichereQuery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name Für Die Abfrage ähnelt.
        /// </summary>
        public static string QueryWindowViewModel_AddQuery_NameFürDieAbfrage {
            get {
                return ResourceManager.GetString("QueryWindowViewModel_AddQuery_NameFürDieAbfrage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Report Hat Ungespeicherte Änderungen Die Erst Gespeichert Werden Müssen Wollen Sie Speichern ähnelt.
        /// </summary>
        public static string QueryWindowViewModel_CanDesignPreview_DerReportHatUngespeicherteÄnderungenDieErstGespeichertWerdenMüssenWollenSieSpeichern {
            get {
                return ResourceManager.GetString("QueryWindowViewModel_CanDesignPreview_DerReportHatUngespeicherteÄnderungenDieErstGespeichertWerdenMüssenWollenSieSpeichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Report Speichern ähnelt.
        /// </summary>
        public static string QueryWindowViewModel_CanDesignPreview_ReportSpeichern {
            get {
                return ResourceManager.GetString("QueryWindowViewModel_CanDesignPreview_ReportSpeichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Queryfenster Schließen ähnelt.
        /// </summary>
        public static string QueryWindowViewModel_CheckReport_QueryfensterSchließen {
            get {
                return ResourceManager.GetString("QueryWindowViewModel_CheckReport_QueryfensterSchließen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schliessen Sie Bitte Das Report Fenster ähnelt.
        /// </summary>
        public static string QueryWindowViewModel_CheckReport_SchliessenSieBitteDasReportFenster {
            get {
                return ResourceManager.GetString("QueryWindowViewModel_CheckReport_SchliessenSieBitteDasReportFenster", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FEHLER ähnelt.
        /// </summary>
        public static string QueryWindowViewModel_DeleteQuery_FEHLER {
            get {
                return ResourceManager.GetString("QueryWindowViewModel_DeleteQuery_FEHLER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie Die Query {0} Wirklich Löschen ähnelt.
        /// </summary>
        public static string QueryWindowViewModel_DeleteQuery_WollenSieDieQuery0WirklichLöschen {
            get {
                return ResourceManager.GetString("QueryWindowViewModel_DeleteQuery_WollenSieDieQuery0WirklichLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fastreport Speichern ähnelt.
        /// </summary>
        public static string QueryWindowViewModel_DesignerSettings_CustomSaveReport_FastreportSpeichern {
            get {
                return ResourceManager.GetString("QueryWindowViewModel_DesignerSettings_CustomSaveReport_FastreportSpeichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Report Wurde Nicht Gepeichert {0}{1} ähnelt.
        /// </summary>
        public static string QueryWindowViewModel_DesignerSettings_CustomSaveReport_ReportWurdeNichtGepeichert01 {
            get {
                return ResourceManager.GetString("QueryWindowViewModel_DesignerSettings_CustomSaveReport_ReportWurdeNichtGepeichert01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Test Query ähnelt.
        /// </summary>
        public static string QueryWindowViewModel_GetResult_TestQuery {
            get {
                return ResourceManager.GetString("QueryWindowViewModel_GetResult_TestQuery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Query Löschen ähnelt.
        /// </summary>
        public static string QueryWindow_QueryLöschen {
            get {
                return ResourceManager.GetString("QueryWindow_QueryLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue EMail ähnelt.
        /// </summary>
        public static string NeueEMail {
            get {
                return ResourceManager.GetString("NeueEMail", resourceCulture);
            }
        }
    }
}
