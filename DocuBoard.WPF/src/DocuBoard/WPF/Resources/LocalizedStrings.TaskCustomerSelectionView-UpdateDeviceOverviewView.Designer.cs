namespace DocuBoard.WPF.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class LocalizedStrings {

        /// <summary>
        ///   Looks up a localized string similar to Zugewiesen.
        /// </summary>
        public static string TaskCustomerSelectionView_Zugewiesen {
            get {
                return ResourceManager.GetString("TaskCustomerSelectionView_Zugewiesen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es ist folgender Fehler beim Suchen der Kunden aufgetreten:.
        /// </summary>
        public static string TaskCustomerSelectionViewModel_Search_EsIstFolgenderFehlerBeimSuchenDerKundenAufgetreten {
            get {
                return ResourceManager.GetString("TaskCustomerSelectionViewModel_Search_EsIstFolgenderFehlerBeimSuchenDerKun" +
                        "denAufgetreten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lade Geräte....
        /// </summary>
        public static string TaskDeviceSelectionViewModel_LoadData_LadeGeräte {
            get {
                return ResourceManager.GetString("TaskDeviceSelectionViewModel_LoadData_LadeGeräte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TaskManagement.
        /// </summary>
        public static string TaskManagementOverviewViewModel_TaskManagementOverviewViewModel_TaskManagement {
            get {
                return ResourceManager.GetString("TaskManagementOverviewViewModel_TaskManagementOverviewViewModel_TaskManageme" +
                        "nt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Speichere Task....
        /// </summary>
        public static string TaskSummaryViewModel_CreateTask_SpeichereTask {
            get {
                return ResourceManager.GetString("TaskSummaryViewModel_CreateTask_SpeichereTask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ticketeinstellungen.
        /// </summary>
        public static string TaskTicketSettingsViewModel_TaskTicketSettingsViewModel_Ticketeinstellungen {
            get {
                return ResourceManager.GetString("TaskTicketSettingsViewModel_TaskTicketSettingsViewModel_Ticketeinstellung" +
                        "en", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tel. (Gesch.).
        /// </summary>
        public static string TelGesch1 {
            get {
                return ResourceManager.GetString("TelGesch1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vorlage.
        /// </summary>
        public static string Template {
            get {
                return ResourceManager.GetString("Template", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vorlagenauswahl.
        /// </summary>
        public static string TemplateDocumentSelectionViewModel_TemplateDocumentSelectionViewModel_Vorlagenauswahl {
            get {
                return ResourceManager.GetString("TemplateDocumentSelectionViewModel_TemplateDocumentSelectionViewModel_Vorlag" +
                        "enauswahl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ein vorhandenes Gerät einfügen.
        /// </summary>
        public static string TemplateDropDialogView_EinVorhandenesGerätEinfügen {
            get {
                return ResourceManager.GetString("TemplateDropDialogView_EinVorhandenesGerätEinfügen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Möchten Sie die Vorlage oder ein vorhandenes Gerät nutzen?.
        /// </summary>
        public static string TemplateDropDialogViewModel_DisplayName_MöchtenSieDieVorlageOderEinVorhandenesGerätNutzen {
            get {
                return ResourceManager.GetString("TemplateDropDialogViewModel_DisplayName_MöchtenSieDieVorlageOderEinVorhande" +
                        "nesGerätNutzen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vorlage löschen.
        /// </summary>
        public static string TemplateLöschen {
            get {
                return ResourceManager.GetString("TemplateLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abgelehnte Objekttypen importieren.
        /// </summary>
        public static string TemplateManagementView_AbgelehnteObjekttypenImportieren {
            get {
                return ResourceManager.GetString("TemplateManagementView_AbgelehnteObjekttypenImportieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Arbeitsplan bearbeiten.
        /// </summary>
        public static string TemplateManagementView_ArbeitsplanBearbeiten {
            get {
                return ResourceManager.GetString("TemplateManagementView_ArbeitsplanBearbeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importiere Objekttypen.
        /// </summary>
        public static string TemplateManagementView_ImportiereObjekttypen {
            get {
                return ResourceManager.GetString("TemplateManagementView_ImportiereObjekttypen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lade Kunden.
        /// </summary>
        public static string TemplateManagementView_LadeKunden {
            get {
                return ResourceManager.GetString("TemplateManagementView_LadeKunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Neuen Arbeitsplan.
        /// </summary>
        public static string TemplateManagementView_NeuenArbeitsplan {
            get {
                return ResourceManager.GetString("TemplateManagementView_NeuenArbeitsplan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Objekttypen.
        /// </summary>
        public static string TemplateManagementView_Objekttypen {
            get {
                return ResourceManager.GetString("TemplateManagementView_Objekttypen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es ist folgender Fehler beim Laden der abgelehnten Objekttypen aufgetreten:
        ///{0}.
        /// </summary>
        public static string TemplateManagementViewModel_ActivateModels_EsIstFolgenderFehlerBeimLadenDerAbgelehntenObjekttypenAufgetreten01 {
            get {
                return ResourceManager.GetString("TemplateManagementViewModel_ActivateModels_EsIstFolgenderFehlerBeimLadenDe" +
                        "rAbgelehntenObjekttypenAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es ist folgender Fehler beim Speichern eines Modells aufgetreten:
        ///{0}.
        /// </summary>
        public static string TemplateManagementViewModel_ActivateModels_EsIstFolgenderFehlerBeimSpeichernEinesModellsAufgetreten01 {
            get {
                return ResourceManager.GetString("TemplateManagementViewModel_ActivateModels_EsIstFolgenderFehlerBeimSpeicher" +
                        "nEinesModellsAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es ist folgender Fehler beim Laden des Intervalls aufgetreten:
        ///{0}.
        /// </summary>
        public static string TemplateManagementViewModel_EditWorkplan_EsIstFolgenderFehlerBeimLadenDesIntervallsAufgetreten01 {
            get {
                return ResourceManager.GetString("TemplateManagementViewModel_EditWorkplan_EsIstFolgenderFehlerBeimLadenDesIn" +
                        "tervallsAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lade Arbeitspläne.
        /// </summary>
        public static string TemplateManagementViewModel_LoadData_LadeArbeitspläne {
            get {
                return ResourceManager.GetString("TemplateManagementViewModel_LoadData_LadeArbeitspläne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lade Kategorien.
        /// </summary>
        public static string TemplateManagementViewModel_LoadData_LadeKategorien {
            get {
                return ResourceManager.GetString("TemplateManagementViewModel_LoadData_LadeKategorien", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lade Objekttypen .
        /// </summary>
        public static string TemplateManagementViewModel_LoadData_LadeObjekttypen {
            get {
                return ResourceManager.GetString("TemplateManagementViewModel_LoadData_LadeObjekttypen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scanne neue Objekttypen.
        /// </summary>
        public static string TemplateManagementViewModel_LoadData_ScanneNeueObjekttypen {
            get {
                return ResourceManager.GetString("TemplateManagementViewModel_LoadData_ScanneNeueObjekttypen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es ist folgender Fehler beim Laden der Objekttypen aufgetreten:
        ///{0}.
        /// </summary>
        public static string TemplateManagementViewModel_LoadModels_EsIstFolgenderFehlerBeimLadenDerObjekttypenAufgetreten01 {
            get {
                return ResourceManager.GetString("TemplateManagementViewModel_LoadModels_EsIstFolgenderFehlerBeimLadenDerObje" +
                        "kttypenAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VorlagenVerwaltung.
        /// </summary>
        public static string TemplateManagementViewModel_TemplateManagementViewModel_VorlagenVerwaltung {
            get {
                return ResourceManager.GetString("TemplateManagementViewModel_TemplateManagementViewModel_VorlagenVerwaltung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Template-Manager.
        /// </summary>
        public static string TemplateManager {
            get {
                return ResourceManager.GetString("TemplateManager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Template name.
        /// </summary>
        public static string TemplateName {
            get {
                return ResourceManager.GetString("TemplateName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Templates.
        /// </summary>
        public static string Templates {
            get {
                return ResourceManager.GetString("Templates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vorlage speichern.
        /// </summary>
        public static string TemplateSpeichern {
            get {
                return ResourceManager.GetString("TemplateSpeichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dies ist eine autogenerierte Email zur Überprüfung der SMTP Funktionalität.
        /// </summary>
        public static string TestMailViewModel_GetSendMailRequest_Dies_ist_eine_autogenerierte_Email_zur_Überprüfung_der_SMTP_Funktionalität {
            get {
                return ResourceManager.GetString("TestMailViewModel_GetSendMailRequest_Dies_ist_eine_autogenerierte_Email_zu" +
                        "r_Überprüfung_der_SMTP_Funktionalität", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to  zu den erlaubten E-Mail-Adressen hinzufügen?.
        /// </summary>
        public static string TestMailViewModel_SendTestMail__zu_den_erlaubten_E_Mail_Adressen_hinzufügen_ {
            get {
                return ResourceManager.GetString("TestMailViewModel_SendTestMail__zu_den_erlaubten_E_Mail_Adressen_hinzufüge" +
                        "n_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Domain nicht erlaubt.
        /// </summary>
        public static string TestMailViewModel_SendTestMail_Allowed_Mail_Error {
            get {
                return ResourceManager.GetString("TestMailViewModel_SendTestMail_Allowed_Mail_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to E-Mail erfolgreich versendet.
        /// </summary>
        public static string TestMailViewModel_SendTestMail_E_Mail_erfolgreich_versendet {
            get {
                return ResourceManager.GetString("TestMailViewModel_SendTestMail_E_Mail_erfolgreich_versendet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wollen Sie die E-Mail-Adresse  aufnehmen?.
        /// </summary>
        public static string TestMailViewModel_SendTestMail_Wollen_Sie_die_E_Mail_Adresse__ {
            get {
                return ResourceManager.GetString("TestMailViewModel_SendTestMail_Wollen_Sie_die_E_Mail_Adresse__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SMTP Test.
        /// </summary>
        public static string TestMailViewModel_TestMailViewModel_SMTP_Test {
            get {
                return ResourceManager.GetString("TestMailViewModel_TestMailViewModel_SMTP_Test", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text darf maximal 60 Zeichen lang sein.
        /// </summary>
        public static string Text_darf_maximal_60_Zeichen_lang_sein {
            get {
                return ResourceManager.GetString("Text_darf_maximal_60_Zeichen_lang_sein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text.
        /// </summary>
        public static string TextBlock_Text {
            get {
                return ResourceManager.GetString("TextBlock_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wichtige Informationen.
        /// </summary>
        public static string ThirdPartyImportView_WichtigeInformationen {
            get {
                return ResourceManager.GetString("ThirdPartyImportView_WichtigeInformationen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Da nur ein Limit gesetzt werden konnte wird das Warning Limit durch einen Standardwert definiert.
        /// </summary>
        public static string ThirdPartyImportViewModel_Get247Checks_DaNurEinLimitGesetztWerdenKonnteWirdDasWarningLimitDurchEinenStandardwertDefiniert {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_Get247Checks_DaNurEinLimitGesetztWerdenKonnteWir" +
                        "dDasWarningLimitDurchEinenStandardwertDefiniert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diesem Check wurden keine EventIDs hinzugefügt. Es können nur EventLog Checks mit EventID impoertiert werden..
        /// </summary>
        public static string ThirdPartyImportViewModel_Get247Checks_DiesemCheckWurdenKeineEventIDsHinzugefügtEsKönnenNurEventlogchecksMitEventIDImpoertiertWerden {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_Get247Checks_DiesemCheckWurdenKeineEventIDsHinzu" +
                        "gefügtEsKönnenNurEventlogchecksMitEventIDImpoertiertWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In der Zenvirixstruktur wird ein Timeout als Limit gesetzt da dies nicht übernommen werden kann wird hier ein Standardwert gesetzt.
        /// </summary>
        public static string ThirdPartyImportViewModel_Get247Checks_InDerZenvirixstrukturWirdEinTimeoutAlsLimitGesetztDaDiesNichtÜbernommenWerdenKannWirdHierEinStandardwertGesetzt {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_Get247Checks_InDerZenvirixstrukturWirdEinTimeou" +
                        "tAlsLimitGesetztDaDiesNichtÜbernommenWerdenKannWirdHierEinStandardwertGesetzt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Die Zenvirix Struktur lässt momentan nur Powershell Scripte zu.
        /// </summary>
        public static string ThirdPartyImportViewModel_GetDscChecks_DieZenvirixStrukturLässtMomentanNurPowershellScripteZu {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_GetDscChecks_DieZenvirixStrukturLässtMomentanNu" +
                        "rPowershellScripteZu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dieser Check kann nicht in die Struktur des Zenvirix Monitorings übernommen werden .
        /// </summary>
        public static string ThirdPartyImportViewModel_GetDscChecks_DieserCheckKannNichtInDieStrukturDesZenvirixMonitoringsÜbernommenWerden {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_GetDscChecks_DieserCheckKannNichtInDieStrukturDes" +
                        "ZenvirixMonitoringsÜbernommenWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dieser Check kann nicht in die Struldkturs des Zenvirix Monitorings übernommen werden .
        /// </summary>
        public static string ThirdPartyImportViewModel_GetDscChecks_DieserCheckKannNichtInDieStrulrukturDesZenvirixMonitoringsÜbernommenWerden {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_GetDscChecks_DieserCheckKannNichtInDieStrulrukturD" +
                        "esZenvirixMonitoringsÜbernommenWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bei der Zuweisung der Checks is folgender Fehler aufgetreten: 
        ///{0}.
        /// </summary>
        public static string ThirdPartyImportViewModel_Import_BeiDerZuweisungDerChecksIsFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_Import_BeiDerZuweisungDerChecksIsFolgenderFehler" +
                        "Aufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Beim Speichern der automatisch erstellten Checks ist folgender Fehler aufgetreten: 
        ///{0}.
        /// </summary>
        public static string ThirdPartyImportViewModel_Import_BeimSpeichernDerAutomatischErstelltenChecksIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_Import_BeimSpeichernDerAutomatischErstelltenChec" +
                        "ksIstFolgenderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Das Importieren der ausgewählten Checks war erfolgreich.
        /// </summary>
        public static string ThirdPartyImportViewModel_Import_DasImportierenDerAusgewähltenChecksWarErfolgreich {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_Import_DasImportierenDerAusgewähltenChecksWarErf" +
                        "olgreich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erstelle Checks....
        /// </summary>
        public static string ThirdPartyImportViewModel_Import_ErstelleChecks {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_Import_ErstelleChecks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import erfolgreich.
        /// </summary>
        public static string ThirdPartyImportViewModel_Import_ImportErfolgreich {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_Import_ImportErfolgreich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Speichern der Checks....
        /// </summary>
        public static string ThirdPartyImportViewModel_Import_SpeichernDerChecks {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_Import_SpeichernDerChecks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zuweisung der Checks....
        /// </summary>
        public static string ThirdPartyImportViewModel_Import_ZuweisungDerChecks {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_Import_ZuweisungDerChecks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drittanbieter Bibliothekenlizenzen.
        /// </summary>
        public static string ThirdPartyLibraryDisclosure {
            get {
                return ResourceManager.GetString("ThirdPartyLibraryDisclosure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aus Quarantäne freigeben.
        /// </summary>
        public static string ThreatTaskToStringConverter_Convert_Aus_Quarantäne_freigeben {
            get {
                return ResourceManager.GetString("ThreatTaskToStringConverter_Convert_Aus_Quarantäne_freigeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aus Quarantäne löschen.
        /// </summary>
        public static string ThreatTaskToStringConverter_Convert_Aus_Quarantäne_löschen {
            get {
                return ResourceManager.GetString("ThreatTaskToStringConverter_Convert_Aus_Quarantäne_löschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nichts unternehmen.
        /// </summary>
        public static string ThreatTaskToStringConverter_Convert_Nichts_unternehmen {
            get {
                return ResourceManager.GetString("ThreatTaskToStringConverter_Convert_Nichts_unternehmen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ticket Einstellungen.
        /// </summary>
        public static string Ticket_Einstellungen {
            get {
                return ResourceManager.GetString("Ticket_Einstellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ticket_Kategorien.
        /// </summary>
        public static string Ticket_Kategorien {
            get {
                return ResourceManager.GetString("Ticket_Kategorien", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kategorien und Bearbeitergruppe.
        /// </summary>
        public static string Ticket_Kategorien_und_Bearbeitergruppe {
            get {
                return ResourceManager.GetString("Ticket_Kategorien_und_Bearbeitergruppe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}/12 Ticket.
        /// </summary>
        public static string Ticket0Von12 {
            get {
                return ResourceManager.GetString("Ticket0Von12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ticket {0} bei {1}.
        /// </summary>
        public static string TicketBei0 {
            get {
                return ResourceManager.GetString("TicketBei0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tickets können vom Benutzer geschlossen werden.
        /// </summary>
        public static string Tickets_können_vom_Benutzer_geschlossen_werden {
            get {
                return ResourceManager.GetString("Tickets_können_vom_Benutzer_geschlossen_werden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tickets_muessen_freigegeben_werden.
        /// </summary>
        public static string Tickets_muessen_freigegeben_werden {
            get {
                return ResourceManager.GetString("Tickets_muessen_freigegeben_werden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adresse.
        /// </summary>
        public static string TicketView_Adresse {
            get {
                return ResourceManager.GetString("TicketView_Adresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aktion eintragen.
        /// </summary>
        public static string TicketView_AktionEintragen {
            get {
                return ResourceManager.GetString("TicketView_AktionEintragen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _Ausführliche_Beschreibung.
        /// </summary>
        public static string TicketView_AusführlicheBeschreibung {
            get {
                return ResourceManager.GetString("TicketView_AusführlicheBeschreibung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Beginn.
        /// </summary>
        public static string TicketView_Beginn {
            get {
                return ResourceManager.GetString("TicketView_Beginn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Berechenbar.
        /// </summary>
        public static string TicketView_Berechenbar {
            get {
                return ResourceManager.GetString("TicketView_Berechenbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Datei(en) hinzufügen.
        /// </summary>
        public static string TicketView_DateiEnHinzufügen {
            get {
                return ResourceManager.GetString("TicketView_DateiEnHinzufügen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dokument löschen.
        /// </summary>
        public static string TicketView_DokumentLöschen {
            get {
                return ResourceManager.GetString("TicketView_DokumentLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to E-Mail an Kunde.
        /// </summary>
        public static string TicketView_EMailAnKunde {
            get {
                return ResourceManager.GetString("TicketView_EMailAnKunde", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Empfänger.
        /// </summary>
        public static string TicketView_Empfänger {
            get {
                return ResourceManager.GetString("TicketView_Empfänger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erstellt.
        /// </summary>
        public static string TicketView_Erstellt {
            get {
                return ResourceManager.GetString("TicketView_Erstellt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fällig.
        /// </summary>
        public static string TicketView_Fällig {
            get {
                return ResourceManager.GetString("TicketView_Fällig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Geplant.
        /// </summary>
        public static string TicketView_Geplant {
            get {
                return ResourceManager.GetString("TicketView_Geplant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hauptkategorie.
        /// </summary>
        public static string TicketView_Hauptkategorie {
            get {
                return ResourceManager.GetString("TicketView_Hauptkategorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _Interne_Notiz.
        /// </summary>
        public static string TicketView_InterneNotiz {
            get {
                return ResourceManager.GetString("TicketView_InterneNotiz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kundennummer.
        /// </summary>
        public static string TicketView_Kundennummer {
            get {
                return ResourceManager.GetString("TicketView_Kundennummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Neue Zeit.
        /// </summary>
        public static string TicketView_NeueZeit {
            get {
                return ResourceManager.GetString("TicketView_NeueZeit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _Report Senden.
        /// </summary>
        public static string TicketView_ReportSenden {
            get {
                return ResourceManager.GetString("TicketView_ReportSenden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tel.(Gesch.).
        /// </summary>
        public static string TicketView_TelefonGesch {
            get {
                return ResourceManager.GetString("TicketView_TelefonGesch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tel.(Mobil).
        /// </summary>
        public static string TicketView_TelefonMobil {
            get {
                return ResourceManager.GetString("TicketView_TelefonMobil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ticketaktionen.
        /// </summary>
        public static string TicketView_Ticketaktionen {
            get {
                return ResourceManager.GetString("TicketView_Ticketaktionen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ticket_Details.
        /// </summary>
        public static string TicketView_TicketDetails {
            get {
                return ResourceManager.GetString("TicketView_TicketDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ticketübersicht.
        /// </summary>
        public static string TicketView_Ticketübersicht {
            get {
                return ResourceManager.GetString("TicketView_Ticketübersicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unterkategorie 1.
        /// </summary>
        public static string TicketView_Unterkategorie1 {
            get {
                return ResourceManager.GetString("TicketView_Unterkategorie1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unterkategorie 2.
        /// </summary>
        public static string TicketView_Unterkategorie2 {
            get {
                return ResourceManager.GetString("TicketView_Unterkategorie2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Verantwortlicher.
        /// </summary>
        public static string TicketView_Verantwortlicher {
            get {
                return ResourceManager.GetString("TicketView_Verantwortlicher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _Verknüpfungen.
        /// </summary>
        public static string TicketView_Verkn {
            get {
                return ResourceManager.GetString("TicketView_Verkn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _Weitere Details.
        /// </summary>
        public static string TicketView_WeitereDetails {
            get {
                return ResourceManager.GetString("TicketView_WeitereDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weiterleiten.
        /// </summary>
        public static string TicketView_Weiterleiten {
            get {
                return ResourceManager.GetString("TicketView_Weiterleiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zeiterfassung.
        /// </summary>
        public static string TicketView_Zeiterfassung {
            get {
                return ResourceManager.GetString("TicketView_Zeiterfassung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zusatztext.
        /// </summary>
        public static string TicketViewModel_LoadInModel_Zusatztext {
            get {
                return ResourceManager.GetString("TicketViewModel_LoadInModel_Zusatztext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anrede.
        /// </summary>
        public static string TicketViewView_Anrede {
            get {
                return ResourceManager.GetString("TicketViewView_Anrede", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keine interne Notiz vorhanden.
        /// </summary>
        public static string TicketViewView_KeineInterneNotizVorhanden {
            get {
                return ResourceManager.GetString("TicketViewView_KeineInterneNotizVorhanden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tel. (Geschäftl.).
        /// </summary>
        public static string TicketViewView_TelefonGeschäftl {
            get {
                return ResourceManager.GetString("TicketViewView_TelefonGeschäftl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tel. (Mobil).
        /// </summary>
        public static string TicketViewView_TelefonMobil {
            get {
                return ResourceManager.GetString("TicketViewView_TelefonMobil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ticket.
        /// </summary>
        public static string TicketViewView_Ticket {
            get {
                return ResourceManager.GetString("TicketViewView_Ticket", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Beim Abschließen des Tickets ist folgender Fehler aufgetreten:
        ///{0}.
        /// </summary>
        public static string TicketViewViewModel_CloseHelpdesk_BeimAbschließenDesTicketsIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("TicketViewViewModel_CloseHelpdesk_BeimAbschließenDesTicketsIstFolgenderFeh" +
                        "lerAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Das Ticket wurde erfolgreich abgeschlossen.
        /// </summary>
        public static string TicketViewViewModel_CloseHelpdesk_DasTicketWurdeErfolgreichAbgeschlossen {
            get {
                return ResourceManager.GetString("TicketViewViewModel_CloseHelpdesk_DasTicketWurdeErfolgreichAbgeschlossen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ticket abgeschlossen.
        /// </summary>
        public static string TicketViewViewModel_CloseHelpdesk_TicketAbgeschlossen {
            get {
                return ResourceManager.GetString("TicketViewViewModel_CloseHelpdesk_TicketAbgeschlossen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erstellt von {0} am {1}.
        /// </summary>
        public static string TicketViewViewModel_Initialize_ErstelltVon0Am1 {
            get {
                return ResourceManager.GetString("TicketViewViewModel_Initialize_ErstelltVon0Am1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zeit.
        /// </summary>
        public static string Time {
            get {
                return ResourceManager.GetString("Time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monatlich.
        /// </summary>
        public static string TimePlanEnumToLocalizeableStringConverter_Convert_Monatlich {
            get {
                return ResourceManager.GetString("TimePlanEnumToLocalizeableStringConverter_Convert_Monatlich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wöchentlich.
        /// </summary>
        public static string TimePlanEnumToLocalizeableStringConverter_Convert_Wöchentlich {
            get {
                return ResourceManager.GetString("TimePlanEnumToLocalizeableStringConverter_Convert_Wöchentlich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Täglich.
        /// </summary>
        public static string TimePlanSettingsToLocalizableStringConverter_Convert_Täglich {
            get {
                return ResourceManager.GetString("TimePlanSettingsToLocalizableStringConverter_Convert_Täglich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zeitplan.
        /// </summary>
        public static string TimeTable {
            get {
                return ResourceManager.GetString("TimeTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zeitplaneinstellungen.
        /// </summary>
        public static string TimetableSetting {
            get {
                return ResourceManager.GetString("TimetableSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jährlich.
        /// </summary>
        public static string TimingSettingsIntervalKindsToLocalizeableStringConverter_Convert_Jährlich {
            get {
                return ResourceManager.GetString("TimingSettingsIntervalKindsToLocalizeableStringConverter_Convert_Jährlich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monatlich.
        /// </summary>
        public static string TimingSettingsIntervalKindsToLocalizeableStringConverter_Convert_Monatlich {
            get {
                return ResourceManager.GetString("TimingSettingsIntervalKindsToLocalizeableStringConverter_Convert_Monatlich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quartalsweise.
        /// </summary>
        public static string TimingSettingsIntervalKindsToLocalizeableStringConverter_Convert_Quartalsweise {
            get {
                return ResourceManager.GetString("TimingSettingsIntervalKindsToLocalizeableStringConverter_Convert_Quartalswe" +
                        "ise", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Täglich.
        /// </summary>
        public static string TimingSettingsIntervalKindsToLocalizeableStringConverter_Convert_Täglich {
            get {
                return ResourceManager.GetString("TimingSettingsIntervalKindsToLocalizeableStringConverter_Convert_Täglich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wöchentlich.
        /// </summary>
        public static string TimingSettingsIntervalKindsToLocalizeableStringConverter_Convert_Wöchentlich {
            get {
                return ResourceManager.GetString("TimingSettingsIntervalKindsToLocalizeableStringConverter_Convert_Wöchentlich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to um {0}.
        /// </summary>
        public static string TimingSettingsTextConverter_Convert_um__0_ {
            get {
                return ResourceManager.GetString("TimingSettingsTextConverter_Convert_um__0_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to von {0} bis {1}.
        /// </summary>
        public static string TimingSettingsTextConverter_Convert_von__0__bis__1__ {
            get {
                return ResourceManager.GetString("TimingSettingsTextConverter_Convert_von__0__bis__1__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to am Wochenende.
        /// </summary>
        public static string TimingSettingsTextConverter_GetWeekDays_am_Wochenende_ {
            get {
                return ResourceManager.GetString("TimingSettingsTextConverter_GetWeekDays_am_Wochenende_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to jeden Tag.
        /// </summary>
        public static string TimingSettingsTextConverter_GetWeekDays_jeden_Tag_ {
            get {
                return ResourceManager.GetString("TimingSettingsTextConverter_GetWeekDays_jeden_Tag_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to wochentags.
        /// </summary>
        public static string TimingSettingsTextConverter_GetWeekDays_wochentags_ {
            get {
                return ResourceManager.GetString("TimingSettingsTextConverter_GetWeekDays_wochentags_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kein Startzeitpunkt gesetzt.
        /// </summary>
        public static string TimingSettingsTextConverter_InvalidTimeSettingNoStartTimeSet {
            get {
                return ResourceManager.GetString("TimingSettingsTextConverter_InvalidTimeSettingNoStartTimeSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keine Zeiteinstellungen vorgenommen.
        /// </summary>
        public static string TimingSettingsTextMultiConverter_NoTimeSettingsMade {
            get {
                return ResourceManager.GetString("TimingSettingsTextMultiConverter_NoTimeSettingsMade", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Beim Starten des Gerätes.
        /// </summary>
        public static string TimingSettingsTextMultiConverter_WhenStartingDevice {
            get {
                return ResourceManager.GetString("TimingSettingsTextMultiConverter_WhenStartingDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Token_anpassen.
        /// </summary>
        public static string Token_anpassen {
            get {
                return ResourceManager.GetString("Token_anpassen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Token anpassen.
        /// </summary>
        public static string Token_anpassen_Duplicate_1_ {
            get {
                return ResourceManager.GetString("Token_anpassen_Duplicate_1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Token Einstellungen.
        /// </summary>
        public static string Token_Einstellungen {
            get {
                return ResourceManager.GetString("Token_Einstellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Token_Einstellungen.
        /// </summary>
        public static string Token_Einstellungen_Duplicate_1_ {
            get {
                return ResourceManager.GetString("Token_Einstellungen_Duplicate_1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Token_Gueltigkeitsdauer.
        /// </summary>
        public static string Token_Gueltigkeitsdauer {
            get {
                return ResourceManager.GetString("Token_Gueltigkeitsdauer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Token_Gueltigkeitsdauer.
        /// </summary>
        public static string Token_Gueltigkeitsdauer_Duplicate_1_ {
            get {
                return ResourceManager.GetString("Token_Gueltigkeitsdauer_Duplicate_1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TPM.
        /// </summary>
        public static string TPM {
            get {
                return ResourceManager.GetString("TPM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TPM Modul.
        /// </summary>
        public static string TPMModul {
            get {
                return ResourceManager.GetString("TPMModul", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zenvirix SystemTray - Direkte Anzeige von Informationen .
        /// </summary>
        public static string TrayIconDescription {
            get {
                return ResourceManager.GetString("TrayIconDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Treffer.
        /// </summary>
        public static string Treffer {
            get {
                return ResourceManager.GetString("Treffer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Treiber-Paket Dateien.
        /// </summary>
        public static string TreiberPaketDateien {
            get {
                return ResourceManager.GetString("TreiberPaketDateien", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _Tries.
        /// </summary>
        public static string Tries {
            get {
                return ResourceManager.GetString("Tries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tunnel Address.
        /// </summary>
        public static string TunnelAddress {
            get {
                return ResourceManager.GetString("TunnelAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2FA einfach gemacht.
        /// </summary>
        public static string TwinverifyParticipateDialogView_2FA_einfach_gemacht {
            get {
                return ResourceManager.GetString("TwinverifyParticipateDialogView_2FA_einfach_gemacht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Beliebig Skalierbar.
        /// </summary>
        public static string TwinverifyParticipateDialogView_Beliebig_Skalierbar {
            get {
                return ResourceManager.GetString("TwinverifyParticipateDialogView_Beliebig_Skalierbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Einfache Integration.
        /// </summary>
        public static string TwinverifyParticipateDialogView_Einfache_Integration {
            get {
                return ResourceManager.GetString("TwinverifyParticipateDialogView_Einfache_Integration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ja, an TwinVerify MSP teilnehmen.
        /// </summary>
        public static string TwinverifyParticipateDialogView_Ja_an_TwinVerify_MSP_Teilnehmen {
            get {
                return ResourceManager.GetString("TwinverifyParticipateDialogView_Ja_an_TwinVerify_MSP_Teilnehmen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kein zweites Gerät notwendig.
        /// </summary>
        public static string TwinverifyParticipateDialogView_kein_zweites_gerät_notwendig {
            get {
                return ResourceManager.GetString("TwinverifyParticipateDialogView_kein_zweites_gerät_notwendig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mehr Informationen.
        /// </summary>
        public static string TwinverifyParticipateDialogView_Mehr_Informationen {
            get {
                return ResourceManager.GetString("TwinverifyParticipateDialogView_Mehr_Informationen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to powered by Intercede.
        /// </summary>
        public static string TwinverifyParticipateDialogView_powered_by_intercede {
            get {
                return ResourceManager.GetString("TwinverifyParticipateDialogView_powered_by_intercede", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Verhindert Brute-Force.
        /// </summary>
        public static string TwinverifyParticipateDialogView_Verhindert_Brute_Force {
            get {
                return ResourceManager.GetString("TwinverifyParticipateDialogView_Verhindert_Brute_Force", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bestätigen.
        /// </summary>
        public static string TwinverifyParticipateDialogViewew_Bestätigen {
            get {
                return ResourceManager.GetString("TwinverifyParticipateDialogViewew_Bestätigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typ.
        /// </summary>
        public static string Typ {
            get {
                return ResourceManager.GetString("Typ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        public static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to _Übernehmen.
        /// </summary>
        public static string Übernehmen {
            get {
                return ResourceManager.GetString("Übernehmen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Überschrift.
        /// </summary>
        public static string Überschrift {
            get {
                return ResourceManager.GetString("Überschrift", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Uebernehmen.
        /// </summary>
        public static string Uebernehmen {
            get {
                return ResourceManager.GetString("Uebernehmen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Umsatzsteuer ID.
        /// </summary>
        public static string UmsatzsteuerID {
            get {
                return ResourceManager.GetString("UmsatzsteuerID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Umsatzsteuer-ID.
        /// </summary>
        public static string UmsatzsteuerID_Duplicate_1_ {
            get {
                return ResourceManager.GetString("UmsatzsteuerID_Duplicate_1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unbekannte Jobs.
        /// </summary>
        public static string Unbekannte_Jobs {
            get {
                return ResourceManager.GetString("Unbekannte_Jobs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unbekannte_Jobs_anzeigen.
        /// </summary>
        public static string Unbekannte_Jobs_anzeigen {
            get {
                return ResourceManager.GetString("Unbekannte_Jobs_anzeigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungültiger Wert für die Geschwindigkeit.
        /// </summary>
        public static string UngültigerWertFürDieGeschwindigkeit {
            get {
                return ResourceManager.GetString("UngültigerWertFürDieGeschwindigkeit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungültige URL.
        /// </summary>
        public static string UngültigeURL {
            get {
                return ResourceManager.GetString("UngültigeURL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Überall &apos;{0}&apos; deinstallieren.
        /// </summary>
        public static string UninstallSoftwareTextConverter_Convert_Überall0Deinstallieren {
            get {
                return ResourceManager.GetString("UninstallSoftwareTextConverter_Convert_Überall0Deinstallieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ungespeicherte Änderungen.
        /// </summary>
        public static string UnsavedChanges {
            get {
                return ResourceManager.GetString("UnsavedChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unterkategorien.
        /// </summary>
        public static string Unterkategorien {
            get {
                return ResourceManager.GetString("Unterkategorien", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unterstutze_Module.
        /// </summary>
        public static string Unterstuetze_Module {
            get {
                return ResourceManager.GetString("Unterstuetze_Module", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unterstützte Betriebssysteme.
        /// </summary>
        public static string UnterstützteBetriebssysteme {
            get {
                return ResourceManager.GetString("UnterstützteBetriebssysteme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unterstützte Protokolle.
        /// </summary>
        public static string UnterstützteProtokolle {
            get {
                return ResourceManager.GetString("UnterstützteProtokolle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ignorieren.
        /// </summary>
        public static string UpdateActionEnumToLocalizeableStringConverter_Convert_Ignorieren {
            get {
                return ResourceManager.GetString("UpdateActionEnumToLocalizeableStringConverter_Convert_Ignorieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manuell.
        /// </summary>
        public static string UpdateActionEnumToLocalizeableStringConverter_Convert_Manuell {
            get {
                return ResourceManager.GetString("UpdateActionEnumToLocalizeableStringConverter_Convert_Manuell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zulassen.
        /// </summary>
        public static string UpdateActionEnumToLocalizeableStringConverter_Convert_Zulassen {
            get {
                return ResourceManager.GetString("UpdateActionEnumToLocalizeableStringConverter_Convert_Zulassen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fehler bei der Installation.
        /// </summary>
        public static string UpdateDeviceInformationCategoryTreeItemViewModel_DisplayText_Error_bei_der_Installation {
            get {
                return ResourceManager.GetString("UpdateDeviceInformationCategoryTreeItemViewModel_DisplayText_Error_bei_der" +
                        "_Installation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Installation ausstehend.
        /// </summary>
        public static string UpdateDeviceInformationCategoryTreeItemViewModel_DisplayText_Installation_ausstehend {
            get {
                return ResourceManager.GetString("UpdateDeviceInformationCategoryTreeItemViewModel_DisplayText_Installation_" +
                        "ausstehend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Installiert.
        /// </summary>
        public static string UpdateDeviceInformationCategoryTreeItemViewModel_DisplayText_Installiert {
            get {
                return ResourceManager.GetString("UpdateDeviceInformationCategoryTreeItemViewModel_DisplayText_Installiert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nicht installiert.
        /// </summary>
        public static string UpdateDeviceInformationCategoryTreeItemViewModel_DisplayText_Nicht_installiert {
            get {
                return ResourceManager.GetString("UpdateDeviceInformationCategoryTreeItemViewModel_DisplayText_Nicht_install" +
                        "iert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Listenansicht.
        /// </summary>
        public static string UpdateDeviceInformationView_Listenansicht {
            get {
                return ResourceManager.GetString("UpdateDeviceInformationView_Listenansicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Standardansicht.
        /// </summary>
        public static string UpdateDeviceInformationView_Standardansicht {
            get {
                return ResourceManager.GetString("UpdateDeviceInformationView_Standardansicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lade Gerätedaten....
        /// </summary>
        public static string UpdateDeviceInformationViewModel_Initialize_Lade_Gerätedaten____ {
            get {
                return ResourceManager.GetString("UpdateDeviceInformationViewModel_Initialize_Lade_Gerätedaten____", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Patchübersicht - Geräte.
        /// </summary>
        public static string UpdateDeviceInformationViewModel_UpdateDeviceInformationViewModel_PatchübersichtGeräte {
            get {
                return ResourceManager.GetString("UpdateDeviceInformationViewModel_UpdateDeviceInformationViewModel_Patchüber" +
                        "sichtGeräte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kunde.
        /// </summary>
        public static string UpdateDeviceOverviewView_Customer {
            get {
                return ResourceManager.GetString("UpdateDeviceOverviewView_Customer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gerät.
        /// </summary>
        public static string UpdateDeviceOverviewView_Device {
            get {
                return ResourceManager.GetString("UpdateDeviceOverviewView_Device", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Geräteart.
        /// </summary>
        public static string UpdateDeviceOverviewView_DeviceKind {
            get {
                return ResourceManager.GetString("UpdateDeviceOverviewView_DeviceKind", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nicht mehr verfügbare Updates.
        /// </summary>
        public static string UpdateDeviceOverviewView_Nicht_mehr_verfügbare_Updates {
            get {
                return ResourceManager.GetString("UpdateDeviceOverviewView_Nicht_mehr_verfügbare_Updates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Standort.
        /// </summary>
        public static string UpdateDeviceOverviewView_Site {
            get {
                return ResourceManager.GetString("UpdateDeviceOverviewView_Site", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status.
        /// </summary>
        public static string UpdateDeviceOverviewView_Status {
            get {
                return ResourceManager.GetString("UpdateDeviceOverviewView_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erweiterte Filter.
        /// </summary>
        public static string UpdateDeviceOverviewView_AdvancedFilters {
            get {
                return ResourceManager.GetString("UpdateDeviceOverviewView_AdvancedFilters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kunden suchen....
        /// </summary>
        public static string UpdateDeviceOverviewView_FilterCustomerName_NullText {
            get {
                return ResourceManager.GetString("UpdateDeviceOverviewView_FilterCustomerName_NullText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Standorte suchen....
        /// </summary>
        public static string UpdateDeviceOverviewView_FilterSiteName_NullText {
            get {
                return ResourceManager.GetString("UpdateDeviceOverviewView_FilterSiteName_NullText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gerätetypen suchen....
        /// </summary>
        public static string UpdateDeviceOverviewView_FilterDeviceClass_NullText {
            get {
                return ResourceManager.GetString("UpdateDeviceOverviewView_FilterDeviceClass_NullText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Geräte suchen....
        /// </summary>
        public static string UpdateDeviceOverviewView_FilterDeviceName_NullText {
            get {
                return ResourceManager.GetString("UpdateDeviceOverviewView_FilterDeviceName_NullText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status suchen....
        /// </summary>
        public static string UpdateDeviceOverviewView_FilterCategoryName_NullText {
            get {
                return ResourceManager.GetString("UpdateDeviceOverviewView_FilterCategoryName_NullText", resourceCulture);
            }
        }
    }
}
