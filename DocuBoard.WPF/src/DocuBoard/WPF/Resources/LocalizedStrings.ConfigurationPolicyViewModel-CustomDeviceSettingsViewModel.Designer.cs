namespace DocuBoard.WPF.Resources {
    using System;

    public partial class LocalizedStrings {

        public static String ConfigurationPolicyViewModel_UseEngine {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_UseEngine", resourceCulture);
            }
        }

        public static String ConfigurationPolicyViewModel_VersionInformation {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_VersionInformation", resourceCulture);
            }
        }

        public static String ConfigurationPolicyViewModel_WarningMessages {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_WarningMessages", resourceCulture);
            }
        }

        public static String ConfigureJobTemplateView_AuswähleSoftwareEntfernen {
            get {
                return ResourceManager.GetString("ConfigureJobTemplateView_AuswähleSoftwareEntfernen", resourceCulture);
            }
        }

        public static String ConfigureJobTemplateView_BeimStartDesGeräts {
            get {
                return ResourceManager.GetString("ConfigureJobTemplateView_BeimStartDesGeräts", resourceCulture);
            }
        }

        public static String ConfigureJobTemplateView_BeimSystemstartDurchführen {
            get {
                return ResourceManager.GetString("ConfigureJobTemplateView_BeimSystemstartDurchführen", resourceCulture);
            }
        }

        public static String ConfigureJobTemplateView_BestimmteWochentage {
            get {
                return ResourceManager.GetString("ConfigureJobTemplateView_BestimmteWochentage", resourceCulture);
            }
        }

        public static String ConfigureJobTemplateView_DieInstallationWirdAutomatischImHintergrundAusgeführtDiesIstBesondersAufServersystemenSinnvoll {
            get {
                return ResourceManager.GetString("ConfigureJobTemplateView_DieInstallationWirdAutomatischImHintergrundAusgeführtDiesIstBesonde" +
                        "rsAufServersystemenSinnvoll", resourceCulture);
            }
        }

        public static String ConfigureJobTemplateView_DieInstallationWirdUnabhängigVonDerUhrzeitBeimStartDesSystemsAusgeführt {
            get {
                return ResourceManager.GetString("ConfigureJobTemplateView_DieInstallationWirdUnabhängigVonDerUhrzeitBeimStartDesSystemsAusgeführ" +
                        "t", resourceCulture);
            }
        }

        public static String ConfigureJobTemplateView_DiePaketeAusDemJobWerdenNurGeupdatedEsWerdenKeineNeuinstallationenDurchgeführt {
            get {
                return ResourceManager.GetString("ConfigureJobTemplateView_DiePaketeAusDemJobWerdenNurGeupdatedEsWerdenKeineNeuinstallationenDu" +
                        "rchgeführt", resourceCulture);
            }
        }

        public static String ConfigureJobTemplateView_DieSoftwareWirdNichtAutomatischAusgerolltSondernNurÜberDenSoftwarekioskBereitgestellt {
            get {
                return ResourceManager.GetString("ConfigureJobTemplateView_DieSoftwareWirdNichtAutomatischAusgerolltSondernNurÜberDenSoftwarek" +
                        "ioskBereitgestellt", resourceCulture);
            }
        }

        public static String ConfigureJobTemplateView_Download {
            get {
                return ResourceManager.GetString("ConfigureJobTemplateView_Download", resourceCulture);
            }
        }

        public static String ConfigureJobTemplateView_Fertig {
            get {
                return ResourceManager.GetString("ConfigureJobTemplateView_Fertig", resourceCulture);
            }
        }

        public static String ConfigureJobTemplateView_ImmerNeusteVersionInstallieren {
            get {
                return ResourceManager.GetString("ConfigureJobTemplateView_ImmerNeusteVersionInstallieren", resourceCulture);
            }
        }

        public static String ConfigureJobTemplateView_Installation {
            get {
                return ResourceManager.GetString("ConfigureJobTemplateView_Installation", resourceCulture);
            }
        }

        public static String ConfigureJobTemplateView_Installationsoptionen {
            get {
                return ResourceManager.GetString("ConfigureJobTemplateView_Installationsoptionen", resourceCulture);
            }
        }

        public static String ConfigureJobTemplateView_IntervallArt {
            get {
                return ResourceManager.GetString("ConfigureJobTemplateView_IntervallArt", resourceCulture);
            }
        }

        public static String ConfigureJobTemplateView_NurAusgewählteVersionInstallieren {
            get {
                return ResourceManager.GetString("ConfigureJobTemplateView_NurAusgewählteVersionInstallieren", resourceCulture);
            }
        }

        public static String ConfigureJobTemplateView_NurUpdatesAusführen {
            get {
                return ResourceManager.GetString("ConfigureJobTemplateView_NurUpdatesAusführen", resourceCulture);
            }
        }

        public static String ConfigureJobTemplateView_OhneUserabfrageAusfühen {
            get {
                return ResourceManager.GetString("ConfigureJobTemplateView_OhneUserabfrageAusfühen", resourceCulture);
            }
        }

        public static String ConfigureJobTemplateView_Software {
            get {
                return ResourceManager.GetString("ConfigureJobTemplateView_Software", resourceCulture);
            }
        }

        public static String ConfigureJobTemplateView_SoftwareHinzufügen {
            get {
                return ResourceManager.GetString("ConfigureJobTemplateView_SoftwareHinzufügen", resourceCulture);
            }
        }

        public static String ConfigureJobTemplateView_SoftwareÜberKioskBereitstellen {
            get {
                return ResourceManager.GetString("ConfigureJobTemplateView_SoftwareÜberKioskBereitstellen", resourceCulture);
            }
        }

        public static String ConfigureJobTemplateView_Tage {
            get {
                return ResourceManager.GetString("ConfigureJobTemplateView_Tage", resourceCulture);
            }
        }

        public static String ConfigureJobTemplateView_Täglich {
            get {
                return ResourceManager.GetString("ConfigureJobTemplateView_Täglich", resourceCulture);
            }
        }

        public static String ConfigureJobTemplateView_Zeitpunkt {
            get {
                return ResourceManager.GetString("ConfigureJobTemplateView_Zeitpunkt", resourceCulture);
            }
        }

        public static String ConfigureJobTemplateViewModel_ValidateJob_BitteGebenSieDerVorlageEinenNamen {
            get {
                return ResourceManager.GetString("ConfigureJobTemplateViewModel_ValidateJob_BitteGebenSieDerVorlageEinenNamen", resourceCulture);
            }
        }

        public static String ConfigureJobTemplateViewModel_ValidateJob_EsMussMindestensEineSoftwareAusgewähltWerden {
            get {
                return ResourceManager.GetString("ConfigureJobTemplateViewModel_ValidateJob_EsMussMindestensEineSoftwareAusgewähltWerden", resourceCulture);
            }
        }

        public static String ConfigureJobTemplateViewModel_ValidateJob_EsMussMindestensEinWochentagImDownloadIntervallAngegebenWerden {
            get {
                return ResourceManager.GetString("ConfigureJobTemplateViewModel_ValidateJob_EsMussMindestensEinWochentagImDownloadIntervallAnge" +
                        "gebenWerden", resourceCulture);
            }
        }

        public static String ConfigureJobTemplateViewModel_ValidateJob_EsMussMindestensEinWochentagImInstallationsIntervallAngegebenWerden {
            get {
                return ResourceManager.GetString("ConfigureJobTemplateViewModel_ValidateJob_EsMussMindestensEinWochentagImInstallationsInterv" +
                        "allAngegebenWerden", resourceCulture);
            }
        }

        public static String ConfigureSiteRole {
            get {
                return ResourceManager.GetString("ConfigureSiteRole", resourceCulture);
            }
        }

        public static String ConfigureSiteRole_Duplicate_1_ {
            get {
                return ResourceManager.GetString("ConfigureSiteRole_Duplicate_1_", resourceCulture);
            }
        }

        public static String ConsiderAllUpdates {
            get {
                return ResourceManager.GetString("ConsiderAllUpdates", resourceCulture);
            }
        }

        public static String ContextMenuHelper_StartTeamviewerSession_Keine_TeamViewer_Installation_gefunden {
            get {
                return ResourceManager.GetString("ContextMenuHelper_StartTeamviewerSession_Keine_TeamViewer_Installation_gefunden", resourceCulture);
            }
        }

        public static String ContextMenuHelper_StartTeamviewerSession_Produkt_nicht_installiert {
            get {
                return ResourceManager.GetString("ContextMenuHelper_StartTeamviewerSession_Produkt_nicht_installiert", resourceCulture);
            }
        }

        public static String ContextMenuHelper_Wollen_Sie_wirklich_Bitdefender_deinstallieren {
            get {
                return ResourceManager.GetString("ContextMenuHelper_Wollen_Sie_wirklich_Bitdefender_deinstallieren", resourceCulture);
            }
        }

        public static String ContractMainView_Begin {
            get {
                return ResourceManager.GetString("ContractMainView_Begin", resourceCulture);
            }
        }

        public static String ContractMainView_Ende {
            get {
                return ResourceManager.GetString("ContractMainView_Ende", resourceCulture);
            }
        }

        public static String ContractMainView_Laufzeit {
            get {
                return ResourceManager.GetString("ContractMainView_Laufzeit", resourceCulture);
            }
        }

        public static String ContractMainView_Leasinganbieter {
            get {
                return ResourceManager.GetString("ContractMainView_Leasinganbieter", resourceCulture);
            }
        }

        public static String ContractMainView_NeuerVertrag {
            get {
                return ResourceManager.GetString("ContractMainView_NeuerVertrag", resourceCulture);
            }
        }

        public static String ContractMainView_Nummer {
            get {
                return ResourceManager.GetString("ContractMainView_Nummer", resourceCulture);
            }
        }

        public static String ContractMainView_Telefonnummer {
            get {
                return ResourceManager.GetString("ContractMainView_Telefonnummer", resourceCulture);
            }
        }

        public static String ContractMainView_Vertrag {
            get {
                return ResourceManager.GetString("ContractMainView_Vertrag", resourceCulture);
            }
        }

        public static String ContractMainView_Verträge {
            get {
                return ResourceManager.GetString("ContractMainView_Verträge", resourceCulture);
            }
        }

        public static String ContractMainView_VertragLöschen {
            get {
                return ResourceManager.GetString("ContractMainView_VertragLöschen", resourceCulture);
            }
        }

        public static String ContractMainView_VertragSpeichern {
            get {
                return ResourceManager.GetString("ContractMainView_VertragSpeichern", resourceCulture);
            }
        }

        public static String ContractMainViewModel_DeleteContract_LöscheVertrag {
            get {
                return ResourceManager.GetString("ContractMainViewModel_DeleteContract_LöscheVertrag", resourceCulture);
            }
        }

        public static String ContractMainViewModel_NewContract_KeineNummer {
            get {
                return ResourceManager.GetString("ContractMainViewModel_NewContract_KeineNummer", resourceCulture);
            }
        }

        public static String ContractMainViewModel_SaveContract_SpeichereVertrag {
            get {
                return ResourceManager.GetString("ContractMainViewModel_SaveContract_SpeichereVertrag", resourceCulture);
            }
        }

        public static String Controller_Status {
            get {
                return ResourceManager.GetString("Controller_Status", resourceCulture);
            }
        }

        public static String Convert_GBVon {
            get {
                return ResourceManager.GetString("Convert_GBVon", resourceCulture);
            }
        }

        public static String Convert_KeinSitemaster {
            get {
                return ResourceManager.GetString("Convert_KeinSitemaster", resourceCulture);
            }
        }

        public static String Convert_SitemasterVorhanden {
            get {
                return ResourceManager.GetString("Convert_SitemasterVorhanden", resourceCulture);
            }
        }

        public static String Convert_SystemSpeicher {
            get {
                return ResourceManager.GetString("Convert_SystemSpeicher", resourceCulture);
            }
        }

        public static String Convert_VideoSpeicher {
            get {
                return ResourceManager.GetString("Convert_VideoSpeicher", resourceCulture);
            }
        }

        public static String CopyTemplate {
            get {
                return ResourceManager.GetString("CopyTemplate", resourceCulture);
            }
        }

        public static String CreateBradefenConfigDbView_BitteGebenSieEinenSQLBenutzerAnDerDieBenötigtenRechteBesitztEineDatenbankUndEinenSQLBenutzerAufIhremSQLServerAnlegenZuKönnen {
            get {
                return ResourceManager.GetString("CreateBradefenConfigDbView_BitteGebenSieEinenSQLBenutzerAnDerDieBenötigtenRechteBesitztEineDatenb" +
                        "ankUndEinenSQLBenutzerAufIhremSQLServerAnlegenZuKönnen", resourceCulture);
            }
        }

        public static String CreateBradefenConfigDbView_BitteHebenSieSichDiesenMasterkeyAufDamitSieImFalleEinesVerlustesDerDateiWiederAnIhreSensiblenDatenKommen {
            get {
                return ResourceManager.GetString("CreateBradefenConfigDbView_BitteHebenSieSichDiesenMasterkeyAufDamitSieImFalleEinesVerlustesDerD" +
                        "ateiWiederAnIhreSensiblenDatenKommen", resourceCulture);
            }
        }

        public static String CreateBradefenConfigDbView_DasIgnorierenDieserNachrichtKannZuFehlernFühren {
            get {
                return ResourceManager.GetString("CreateBradefenConfigDbView_DasIgnorierenDieserNachrichtKannZuFehlernFühren", resourceCulture);
            }
        }

        public static String CreateBradefenConfigDbView_DassDerSQLBenutzerQuotBradefenConfigUserQuotDasRechtAufDieseDatenbankBesitzt {
            get {
                return ResourceManager.GetString("CreateBradefenConfigDbView_DassDerSQLBenutzerQuotBradefenConfigUserQuotDasRechtAufDieseDatenbank" +
                        "Besitzt", resourceCulture);
            }
        }

        public static String CreateBradefenConfigDbView_DatenbankAnlegenUndMasterkeyFestlegen {
            get {
                return ResourceManager.GetString("CreateBradefenConfigDbView_DatenbankAnlegenUndMasterkeyFestlegen", resourceCulture);
            }
        }

        public static String CreateBradefenConfigDbView_DieDatenbankBradefenConfigurationWurdeAufIhremSQLServerNichtGefunden {
            get {
                return ResourceManager.GetString("CreateBradefenConfigDbView_DieDatenbankBradefenConfigurationWurdeAufIhremSQLServerNichtGefunden", resourceCulture);
            }
        }

        public static String CreateBradefenConfigDbView_DieseWirdBenötigtUmIhreSensiblenDatenSchützenZuKönnen {
            get {
                return ResourceManager.GetString("CreateBradefenConfigDbView_DieseWirdBenötigtUmIhreSensiblenDatenSchützenZuKönnen", resourceCulture);
            }
        }

        public static String CreateBradefenConfigDbView_FallsDieseDatenbankBereitsExistiertUndSieTrotzdemDieseMeldungErhaltenVergewissernSieSich {
            get {
                return ResourceManager.GetString("CreateBradefenConfigDbView_FallsDieseDatenbankBereitsExistiertUndSieTrotzdemDieseMeldungErhalte" +
                        "nVergewissernSieSich", resourceCulture);
            }
        }

        public static String CreateBradefenConfigDbView_LegenSieIhrenMasterkeyFestMitWelchemDieSensiblenDatenVerschlüsseltWerdenSollen {
            get {
                return ResourceManager.GetString("CreateBradefenConfigDbView_LegenSieIhrenMasterkeyFestMitWelchemDieSensiblenDatenVerschlüsseltWe" +
                        "rdenSollen", resourceCulture);
            }
        }

        public static String CreateBradefenConfigDbView_Masterkey {
            get {
                return ResourceManager.GetString("CreateBradefenConfigDbView_Masterkey", resourceCulture);
            }
        }

        public static String CreateBradefenConfigDbView_MasterkeyFestlegen {
            get {
                return ResourceManager.GetString("CreateBradefenConfigDbView_MasterkeyFestlegen", resourceCulture);
            }
        }

        public static String CreateBradefenConfigDbView_MasterkeyWiederholen {
            get {
                return ResourceManager.GetString("CreateBradefenConfigDbView_MasterkeyWiederholen", resourceCulture);
            }
        }

        public static String CreateBradefenConfigDbView_SQLBenutzer {
            get {
                return ResourceManager.GetString("CreateBradefenConfigDbView_SQLBenutzer", resourceCulture);
            }
        }

        public static String CreateBradefenConfigDbView_SQLPasswort {
            get {
                return ResourceManager.GetString("CreateBradefenConfigDbView_SQLPasswort", resourceCulture);
            }
        }

        public static String CreateBradefenConfigDbViewModel_CreateBradefenConfigDbViewModel_Achtung {
            get {
                return ResourceManager.GetString("CreateBradefenConfigDbViewModel_CreateBradefenConfigDbViewModel_Achtung", resourceCulture);
            }
        }

        public static String CreateBradefenConfigDbViewModel_CreateDatabase_DerSQLBenutzerBesitztNichtDieErforderlichenRechte {
            get {
                return ResourceManager.GetString("CreateBradefenConfigDbViewModel_CreateDatabase_DerSQLBenutzerBesitztNichtDieErforderlichenRecht" +
                        "e", resourceCulture);
            }
        }

        public static String CreateBradefenConfigDbViewModel_CreateDatabase_DieMasterkeysStimmenNichtÜberein {
            get {
                return ResourceManager.GetString("CreateBradefenConfigDbViewModel_CreateDatabase_DieMasterkeysStimmenNichtÜberein", resourceCulture);
            }
        }

        public static String CreateBradefenConfigDbViewModel_CreateDatabase_EsIstEinUnbekannterFehlerBeimAnlgenDerDatenbankAufgetreten {
            get {
                return ResourceManager.GetString("CreateBradefenConfigDbViewModel_CreateDatabase_EsIstEinUnbekannterFehlerBeimAnlgenDerDatenbankA" +
                        "ufgetreten", resourceCulture);
            }
        }

        public static String CreateBradefenConfigDbViewModel_CreateDatabase_EsIstFolgenderFehlerBeimAnlegenDerDatenbankAufgetreten {
            get {
                return ResourceManager.GetString("CreateBradefenConfigDbViewModel_CreateDatabase_EsIstFolgenderFehlerBeimAnlegenDerDatenbankAuf" +
                        "getreten", resourceCulture);
            }
        }

        public static String CreateBradefenConfigDbViewModel_CreateMasterkey_EsIstEinUnbekannterFehlerBeimSetzenDesMasterkeysAufgetreten {
            get {
                return ResourceManager.GetString("CreateBradefenConfigDbViewModel_CreateMasterkey_EsIstEinUnbekannterFehlerBeimSetzenDesMasterke" +
                        "ysAufgetreten", resourceCulture);
            }
        }

        public static String CreateBradefenConfigDbViewModel_CreateMasterkey_EsIstFolgenderFehlerBeimSetzenDesMasterkeysAufgetreten {
            get {
                return ResourceManager.GetString("CreateBradefenConfigDbViewModel_CreateMasterkey_EsIstFolgenderFehlerBeimSetzenDesMasterkeysAu" +
                        "fgetreten", resourceCulture);
            }
        }

        public static String CreateBradefenConfigDbViewModel_HasDatabase_FehlerPrüfenIsBradefenConfigDbAvailable {
            get {
                return ResourceManager.GetString("CreateBradefenConfigDbViewModel_HasDatabase_FehlerPrüfenIsBradefenConfigDbAvailable", resourceCulture);
            }
        }

        public static String CreateBradefenConfigDbViewModel_HasMasterkey_FehlerBeiWebserviceMethodeIsBradefenConfigDbAvailable {
            get {
                return ResourceManager.GetString("CreateBradefenConfigDbViewModel_HasMasterkey_FehlerBeiWebserviceMethodeIsBradefenConfigDbAvailab" +
                        "le", resourceCulture);
            }
        }

        public static String CreateChecklistTemplateView_AufgabeLöschen {
            get {
                return ResourceManager.GetString("CreateChecklistTemplateView_AufgabeLöschen", resourceCulture);
            }
        }

        public static String CreateChecklistTemplateView_Aufgaben {
            get {
                return ResourceManager.GetString("CreateChecklistTemplateView_Aufgaben", resourceCulture);
            }
        }

        public static String CreateChecklistTemplateView_ChecklistenVorlage {
            get {
                return ResourceManager.GetString("CreateChecklistTemplateView_ChecklistenVorlage", resourceCulture);
            }
        }

        public static String CreateChecklistTemplateView_NeueAufgabe {
            get {
                return ResourceManager.GetString("CreateChecklistTemplateView_NeueAufgabe", resourceCulture);
            }
        }

        public static String CreateChecklistTemplateView_NeuesVorlage {
            get {
                return ResourceManager.GetString("CreateChecklistTemplateView_NeuesVorlage", resourceCulture);
            }
        }

        public static String CreateChecklistView_Vorlage {
            get {
                return ResourceManager.GetString("CreateChecklistView_Vorlage", resourceCulture);
            }
        }

        public static String CreateChecklistViewModel_CreateChecklistViewModel_KalkulationAnlegen {
            get {
                return ResourceManager.GetString("CreateChecklistViewModel_CreateChecklistViewModel_KalkulationAnlegen", resourceCulture);
            }
        }

        public static String CreateContactPersonView_ContactPerson {
            get {
                return ResourceManager.GetString("CreateContactPersonView_ContactPerson", resourceCulture);
            }
        }

        public static String CreateContactPersonViewModel_NewContactPerson {
            get {
                return ResourceManager.GetString("CreateContactPersonViewModel_NewContactPerson", resourceCulture);
            }
        }

        public static String CreateGroup_FolgenderFehlerIstBeimSpeichernDerGruppeAufgetreten01 {
            get {
                return ResourceManager.GetString("CreateGroup_FolgenderFehlerIstBeimSpeichernDerGruppeAufgetreten01", resourceCulture);
            }
        }

        public static String CreateVirtualObjectCategoryView_KategorieErstellen {
            get {
                return ResourceManager.GetString("CreateVirtualObjectCategoryView_KategorieErstellen", resourceCulture);
            }
        }

        public static String CreateVirtualObjectCategoryView_KeineElternkategorie {
            get {
                return ResourceManager.GetString("CreateVirtualObjectCategoryView_KeineElternkategorie", resourceCulture);
            }
        }

        public static String CreateVirtualObjectCategoryViewModel_CreateVirtualObjectCategory_DieKategorieKonnteNichtErstelltWerden01 {
            get {
                return ResourceManager.GetString("CreateVirtualObjectCategoryViewModel_CreateVirtualObjectCategory_DieKategorieKonnteNichtErst" +
                        "elltWerden01", resourceCulture);
            }
        }

        public static String CreateVirtualObjectCategoryViewModel_CreateVirtualObjectCategoryViewModel_ObjektkategorieErstellen {
            get {
                return ResourceManager.GetString("CreateVirtualObjectCategoryViewModel_CreateVirtualObjectCategoryViewModel_ObjektkategorieErst" +
                        "ellen", resourceCulture);
            }
        }

        public static String CreateVirtualObjectViewModel_CreateVirtualObject_DasObjektKonnteNichtErstelltWerden01 {
            get {
                return ResourceManager.GetString("CreateVirtualObjectViewModel_CreateVirtualObject_DasObjektKonnteNichtErstelltWerden01", resourceCulture);
            }
        }

        public static String CreateVirtualObjectViewModel_CreateVirtualObjectViewModel_ObjektEErstellen {
            get {
                return ResourceManager.GetString("CreateVirtualObjectViewModel_CreateVirtualObjectViewModel_ObjektEErstellen", resourceCulture);
            }
        }

        public static String CreateWebAccountView_IstKundenadministrator {
            get {
                return ResourceManager.GetString("CreateWebAccountView_IstKundenadministrator", resourceCulture);
            }
        }

        public static String CreateWebAccountView_Mindestens8Zeichen {
            get {
                return ResourceManager.GetString("CreateWebAccountView_Mindestens8Zeichen", resourceCulture);
            }
        }

        public static String CreateWebAccountView_NeuesPasswort {
            get {
                return ResourceManager.GetString("CreateWebAccountView_NeuesPasswort", resourceCulture);
            }
        }

        public static String CreateWebAccountView_PasswortWiederholen {
            get {
                return ResourceManager.GetString("CreateWebAccountView_PasswortWiederholen", resourceCulture);
            }
        }

        public static String CreateWebAccountView_Username {
            get {
                return ResourceManager.GetString("CreateWebAccountView_Username", resourceCulture);
            }
        }

        public static String CreateWebAccountView_WebAccountSpeichern {
            get {
                return ResourceManager.GetString("CreateWebAccountView_WebAccountSpeichern", resourceCulture);
            }
        }

        public static String CreateWebAccountViewModel_CanCreateWebAccount_DasPasswortDarfNichtLeerSein {
            get {
                return ResourceManager.GetString("CreateWebAccountViewModel_CanCreateWebAccount_DasPasswortDarfNichtLeerSein", resourceCulture);
            }
        }

        public static String CreateWebAccountViewModel_CanCreateWebAccount_PasswortDarfKeineLeerzeichenEnthalten {
            get {
                return ResourceManager.GetString("CreateWebAccountViewModel_CanCreateWebAccount_PasswortDarfKeineLeerzeichenEnthalten", resourceCulture);
            }
        }

        public static String CreateWebAccountViewModel_CanCreateWebAccount_PasswörterStimmenNichtÜberein {
            get {
                return ResourceManager.GetString("CreateWebAccountViewModel_CanCreateWebAccount_PasswörterStimmenNichtÜberein", resourceCulture);
            }
        }

        public static String CreateWebAccountViewModel_CanCreateWebAccount_PasswortZuKurzMindestens8ZeichenEingeben {
            get {
                return ResourceManager.GetString("CreateWebAccountViewModel_CanCreateWebAccount_PasswortZuKurzMindestens8ZeichenEingeben", resourceCulture);
            }
        }

        public static String CreateWebAccountViewModel_CreateWebAccountViewModel_NeuerWebaccount {
            get {
                return ResourceManager.GetString("CreateWebAccountViewModel_CreateWebAccountViewModel_NeuerWebaccount", resourceCulture);
            }
        }

        public static String CreateWebAccountViewModel_LoadCustomerAdminWebRight_BeimInitialisierenDerOberflächeIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("CreateWebAccountViewModel_LoadCustomerAdminWebRight_BeimInitialisierenDerOberflächeIstFolgend" +
                        "erFehlerAufgetreten01", resourceCulture);
            }
        }

        public static String CreateWebAccountViewModel_SaveWebAccount_BeimSpeichernDesWebAccountsIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("CreateWebAccountViewModel_SaveWebAccount_BeimSpeichernDesWebAccountsIstFolgenderFehlerAufget" +
                        "reten01", resourceCulture);
            }
        }

        public static String CreateWebAccountViewModel_SaveWebAccount_EsWurdeKeineKontaktpersonAusgewählt {
            get {
                return ResourceManager.GetString("CreateWebAccountViewModel_SaveWebAccount_EsWurdeKeineKontaktpersonAusgewählt", resourceCulture);
            }
        }

        public static String CreateWorkplanView_ArbeitsschrittAnlegen {
            get {
                return ResourceManager.GetString("CreateWorkplanView_ArbeitsschrittAnlegen", resourceCulture);
            }
        }

        public static String CreateWorkplanView_DauerMin {
            get {
                return ResourceManager.GetString("CreateWorkplanView_DauerMin", resourceCulture);
            }
        }

        public static String CreateWorkplanView_MehrereArbeitsschritte {
            get {
                return ResourceManager.GetString("CreateWorkplanView_MehrereArbeitsschritte", resourceCulture);
            }
        }

        public static String CreateWorkplanView_Model {
            get {
                return ResourceManager.GetString("CreateWorkplanView_Model", resourceCulture);
            }
        }

        public static String CreateWorkplanView_Name {
            get {
                return ResourceManager.GetString("CreateWorkplanView_Name", resourceCulture);
            }
        }

        public static String CreateWorkplanViewModel_CanClose_WollenSieDieÄnderungenSpeichern {
            get {
                return ResourceManager.GetString("CreateWorkplanViewModel_CanClose_WollenSieDieÄnderungenSpeichern", resourceCulture);
            }
        }

        public static String CreateWorkplanViewModel_CreateWorkplanViewModel_ArbeitsplanErstellen {
            get {
                return ResourceManager.GetString("CreateWorkplanViewModel_CreateWorkplanViewModel_ArbeitsplanErstellen", resourceCulture);
            }
        }

        public static String CreateWorkstepViewModel_CreateWorkstepViewModel_ArbeitsschrittErstellen {
            get {
                return ResourceManager.GetString("CreateWorkstepViewModel_CreateWorkstepViewModel_ArbeitsschrittErstellen", resourceCulture);
            }
        }

        public static String CreateWorkstepViewModel_Initialize_ArbeitsschrittBearbeiten {
            get {
                return ResourceManager.GetString("CreateWorkstepViewModel_Initialize_ArbeitsschrittBearbeiten", resourceCulture);
            }
        }

        public static String CreateWorkstepViewModel_Save_BitteGebenSieEinenGültigenNamenEin {
            get {
                return ResourceManager.GetString("CreateWorkstepViewModel_Save_BitteGebenSieEinenGültigenNamenEin", resourceCulture);
            }
        }

        public static String CurrentEulaAcceptedConverter_Convert_NichtAkzeptiert {
            get {
                return ResourceManager.GetString("CurrentEulaAcceptedConverter_Convert_NichtAkzeptiert", resourceCulture);
            }
        }

        public static String CustomCategoryColumnDataTypeDefaultValueConverter_Convert_KeinBild {
            get {
                return ResourceManager.GetString("CustomCategoryColumnDataTypeDefaultValueConverter_Convert_KeinBild", resourceCulture);
            }
        }

        public static String CustomCategoryColumnParameterSettingsView_Kategorie {
            get {
                return ResourceManager.GetString("CustomCategoryColumnParameterSettingsView_Kategorie", resourceCulture);
            }
        }

        public static String CustomCategoryColumnSettingsManagementView_Datentyp {
            get {
                return ResourceManager.GetString("CustomCategoryColumnSettingsManagementView_Datentyp", resourceCulture);
            }
        }

        public static String CustomCategoryColumnSettingsManagementView_Eigenschaften {
            get {
                return ResourceManager.GetString("CustomCategoryColumnSettingsManagementView_Eigenschaften", resourceCulture);
            }
        }

        public static String CustomCategoryColumnSettingsManagementView_Name {
            get {
                return ResourceManager.GetString("CustomCategoryColumnSettingsManagementView_Name", resourceCulture);
            }
        }

        public static String CustomCategoryColumnSettingsManagementViewModel_CustomCategoryColumnSettingsManagementViewModel_FeldVerwaltung {
            get {
                return ResourceManager.GetString("CustomCategoryColumnSettingsManagementViewModel_CustomCategoryColumnSettingsManagementViewMode" +
                        "l_FeldVerwaltung", resourceCulture);
            }
        }

        public static String CustomCategoryColumnSettingsManagementViewModel_Initialize_FolgenderFehlerIstBeimLadenDerEinstellungenAufgetreten01 {
            get {
                return ResourceManager.GetString("CustomCategoryColumnSettingsManagementViewModel_Initialize_FolgenderFehlerIstBeimLadenDerEinstellungenAufgetreten01" +
                        "", resourceCulture);
            }
        }

        public static String CustomCategoryColumnSettingsView_Datentyp {
            get {
                return ResourceManager.GetString("CustomCategoryColumnSettingsView_Datentyp", resourceCulture);
            }
        }

        public static String CustomCategoryColumnSettingsView_StandardWert {
            get {
                return ResourceManager.GetString("CustomCategoryColumnSettingsView_StandardWert", resourceCulture);
            }
        }

        public static String CustomCategoryColumnSettingsViewModel_AcceptChanges_FehlerBeimLöschen {
            get {
                return ResourceManager.GetString("CustomCategoryColumnSettingsViewModel_AcceptChanges_FehlerBeimLöschen", resourceCulture);
            }
        }

        public static String CustomCategoryColumnSettingsViewModel_CustomCategoryColumnSettingsViewModel_EigeneFelder {
            get {
                return ResourceManager.GetString("CustomCategoryColumnSettingsViewModel_CustomCategoryColumnSettingsViewModel_EigeneFelder", resourceCulture);
            }
        }

        public static String CustomCategoryColumnSettingsViewModel_GetTags_Eigene {
            get {
                return ResourceManager.GetString("CustomCategoryColumnSettingsViewModel_GetTags_Eigene", resourceCulture);
            }
        }

        public static String CustomCategoryColumnSettingsViewModel_GetTags_Spalten {
            get {
                return ResourceManager.GetString("CustomCategoryColumnSettingsViewModel_GetTags_Spalten", resourceCulture);
            }
        }

        public static String CustomCategoryColumnSettingsViewModel_LoadData_LadeDaten {
            get {
                return ResourceManager.GetString("CustomCategoryColumnSettingsViewModel_LoadData_LadeDaten", resourceCulture);
            }
        }

        public static String CustomCategoryColumnSettingsViewModel_Remove_FehlerBeimLöschen {
            get {
                return ResourceManager.GetString("CustomCategoryColumnSettingsViewModel_Remove_FehlerBeimLöschen", resourceCulture);
            }
        }

        public static String CustomCategoryLayoutView_Bearbeitungsmodus {
            get {
                return ResourceManager.GetString("CustomCategoryLayoutView_Bearbeitungsmodus", resourceCulture);
            }
        }

        public static String CustomCategoryLayoutView_DatenSpeichern {
            get {
                return ResourceManager.GetString("CustomCategoryLayoutView_DatenSpeichern", resourceCulture);
            }
        }

        public static String CustomCategoryLayoutView_FelderBearbeiten {
            get {
                return ResourceManager.GetString("CustomCategoryLayoutView_FelderBearbeiten", resourceCulture);
            }
        }

        public static String CustomCategoryLayoutView_LayoutSpeichern {
            get {
                return ResourceManager.GetString("CustomCategoryLayoutView_LayoutSpeichern", resourceCulture);
            }
        }

        public static String CustomCategoryLayoutView_VerfuegbareElementeBereinigen {
            get {
                return ResourceManager.GetString("CustomCategoryLayoutView_VerfuegbareElementeBereinigen", resourceCulture);
            }
        }

        public static String CustomCategoryLayoutView_VerfuegbareElementeBereinigenTooltip {
            get {
                return ResourceManager.GetString("CustomCategoryLayoutView_VerfuegbareElementeBereinigenTooltip", resourceCulture);
            }
        }

        public static String CustomCategoryLayoutViewModel_Initialize_LadeLayout {
            get {
                return ResourceManager.GetString("CustomCategoryLayoutViewModel_Initialize_LadeLayout", resourceCulture);
            }
        }

        public static String CustomCategoryLayoutViewModel_OpenSettingsWindow_Diese_Funktion_steht_WebAccounts_nicht_zur_verfügung_ {
            get {
                return ResourceManager.GetString("CustomCategoryLayoutViewModel_OpenSettingsWindow_Diese_Funktion_steht_WebAccounts_nicht_zur_ve" +
                        "rfügung_", resourceCulture);
            }
        }

        public static String CustomCategoryLayoutViewModel_OpenSettingsWindow_Diese_Funktion_steht_WebAccounts_nicht_zur_verfügung__Duplicate_1_ {
            get {
                return ResourceManager.GetString("CustomCategoryLayoutViewModel_OpenSettingsWindow_Diese_Funktion_steht_WebAccounts_nicht_zur_v" +
                        "erfügung__Duplicate_1_", resourceCulture);
            }
        }

        public static String CustomCategoryLayoutViewModel_OpenSettingsWindow_Diese_Funktion_steht_WebAccounts_nicht_zur_verfügung__Duplicate_2_ {
            get {
                return ResourceManager.GetString("CustomCategoryLayoutViewModel_OpenSettingsWindow_Diese_Funktion_steht_WebAccounts_nicht_zur_v" +
                        "erfügung__Duplicate_2_", resourceCulture);
            }
        }

        public static String CustomCategoryLayoutViewModel_SaveChangesPrompt {
            get {
                return ResourceManager.GetString("CustomCategoryLayoutViewModel_SaveChangesPrompt", resourceCulture);
            }
        }

        public static String CustomCategoryLayoutViewModel_SaveChangesTitle {
            get {
                return ResourceManager.GetString("CustomCategoryLayoutViewModel_SaveChangesTitle", resourceCulture);
            }
        }

        public static String CustomCategoryParameterSettingsViewModel_EigenesFeldSuchen {
            get {
                return ResourceManager.GetString("CustomCategoryParameterSettingsViewModel_EigenesFeldSuchen", resourceCulture);
            }
        }

        public static String CustomCommentTreeItemView_Kurznotiz {
            get {
                return ResourceManager.GetString("CustomCommentTreeItemView_Kurznotiz", resourceCulture);
            }
        }

        public static String CustomCommentTreeItemView_Notizen {
            get {
                return ResourceManager.GetString("CustomCommentTreeItemView_Notizen", resourceCulture);
            }
        }

        public static String CustomDeviceGridView_WertAnzeigen {
            get {
                return ResourceManager.GetString("CustomDeviceGridView_WertAnzeigen", resourceCulture);
            }
        }

        public static String CustomDeviceGridView_WertKopieren {
            get {
                return ResourceManager.GetString("CustomDeviceGridView_WertKopieren", resourceCulture);
            }
        }

        public static String CustomDeviceKindTreeItemViewModel_CustomDeviceKindTreeItemViewModel_GeräteLöschen {
            get {
                return ResourceManager.GetString("CustomDeviceKindTreeItemViewModel_CustomDeviceKindTreeItemViewModel_GeräteLöschen", resourceCulture);
            }
        }

        public static String CustomDeviceKindTreeItemViewModel_DeleteChildren_GeräteLöschen {
            get {
                return ResourceManager.GetString("CustomDeviceKindTreeItemViewModel_DeleteChildren_GeräteLöschen", resourceCulture);
            }
        }

        public static String CustomDeviceKindTreeItemViewModel_DeleteChildren_WollenSieWirklichAlleGeräteUnwiederruflichLöschen {
            get {
                return ResourceManager.GetString("CustomDeviceKindTreeItemViewModel_DeleteChildren_WollenSieWirklichAlleGeräteUnwiederruflichLösc" +
                        "hen", resourceCulture);
            }
        }

        public static String CustomDeviceRootTreeItemViewModel_CustomDeviceRootTreeItemViewModel_AlleGeräteLöschen {
            get {
                return ResourceManager.GetString("CustomDeviceRootTreeItemViewModel_CustomDeviceRootTreeItemViewModel_AlleGeräteLöschen", resourceCulture);
            }
        }

        public static String CustomDeviceRootTreeItemViewModel_CustomDeviceRootTreeItemViewModel_ReportEigeneGeräte {
            get {
                return ResourceManager.GetString("CustomDeviceRootTreeItemViewModel_CustomDeviceRootTreeItemViewModel_ReportEigeneGeräte", resourceCulture);
            }
        }

        public static String CustomDeviceRootTreeItemViewModel_EigeneGeräte {
            get {
                return ResourceManager.GetString("CustomDeviceRootTreeItemViewModel_EigeneGeräte", resourceCulture);
            }
        }

        public static String CustomDeviceSettingsView_KategorieLöschen {
            get {
                return ResourceManager.GetString("CustomDeviceSettingsView_KategorieLöschen", resourceCulture);
            }
        }

        public static String CustomDeviceSettingsView_NeueKategorie {
            get {
                return ResourceManager.GetString("CustomDeviceSettingsView_NeueKategorie", resourceCulture);
            }
        }

        public static String CustomDeviceSettingsViewModel_CategoryPropertyGroupCaption_EigenschaftenFür {
            get {
                return ResourceManager.GetString("CustomDeviceSettingsViewModel_CategoryPropertyGroupCaption_EigenschaftenFür", resourceCulture);
            }
        }

        public static String CustomDeviceSettingsViewModel_CustomDeviceSettingsViewModel_EigenesInventar {
            get {
                return ResourceManager.GetString("CustomDeviceSettingsViewModel_CustomDeviceSettingsViewModel_EigenesInventar", resourceCulture);
            }
        }

        public static String CustomDeviceSettingsViewModel_DeleteSelectedCategory_BitteWählenSieEineKategorieAus {
            get {
                return ResourceManager.GetString("CustomDeviceSettingsViewModel_DeleteSelectedCategory_BitteWählenSieEineKategorieAus", resourceCulture);
            }
        }

        public static String CustomDeviceSettingsViewModel_DoInitialize_Ganzzahl {
            get {
                return ResourceManager.GetString("CustomDeviceSettingsViewModel_DoInitialize_Ganzzahl", resourceCulture);
            }
        }

        public static String CustomDeviceSettingsViewModel_DoInitialize_LogischerTermJaNein {
            get {
                return ResourceManager.GetString("CustomDeviceSettingsViewModel_DoInitialize_LogischerTermJaNein", resourceCulture);
            }
        }

        public static String CustomDeviceSettingsViewModel_DoInitialize_Nummerisch {
            get {
                return ResourceManager.GetString("CustomDeviceSettingsViewModel_DoInitialize_Nummerisch", resourceCulture);
            }
        }
    }
}
