namespace DocuBoard.WPF.Resources {
    
    
    public partial class LocalizedStrings {
        
        public static string CustomDeviceSettingsViewModel_DoInitialize_Text {
            get {
                return ResourceManager.GetString(beltetra.iid.auZ(), resourceCulture);
            }
        }
        
        public static string CustomDeviceSettingsViewModel_DoInitialize_TextMax4000Zeichen {
            get {
                return ResourceManager.GetString(beltetra.iid.auz(), resourceCulture);
            }
        }
        
        public static string CustomDeviceSettingsViewModel_DoInitialize_Verschlüsselt {
            get {
                return ResourceManager.GetString(beltetra.iid.aVA(), resourceCulture);
            }
        }
        
        public static string CustomDeviceSettingsViewModel_DoLoad_FürDieFolgendenKategorienKonntenDieEigenschaftenNichtGeladenWerden {
            get {
                return ResourceManager.GetString(beltetra.iid.aVa(), resourceCulture);
            }
        }
        
        public static string CustomDeviceSettingsViewModel_DoLoad_Laden {
            get {
                return ResourceManager.GetString(beltetra.iid.aVB(), resourceCulture);
            }
        }
        
        public static string CustomDeviceSettingsViewModel_DoSave_EsIstMindestensEineKategorieOhneNamenVorhanden {
            get {
                return ResourceManager.GetString(beltetra.iid.aVb(), resourceCulture);
            }
        }
        
        public static string CustomDeviceSettingsViewModel_GetTags_Datentypen {
            get {
                return ResourceManager.GetString(beltetra.iid.aVC(), resourceCulture);
            }
        }
        
        public static string CustomDeviceSettingsViewModel_GetTags_Eigenschaft {
            get {
                return ResourceManager.GetString(beltetra.iid.aVc(), resourceCulture);
            }
        }
        
        public static string CustomDeviceSettingsViewModel_GetTags_Inventar {
            get {
                return ResourceManager.GetString(beltetra.iid.aVD(), resourceCulture);
            }
        }
        
        public static string Customer {
            get {
                return ResourceManager.GetString(beltetra.iid.cH(), resourceCulture);
            }
        }
        
        public static string CustomerAdministrationSettingsView_TooltipUseCustomerAdministration {
            get {
                return ResourceManager.GetString(beltetra.iid.aVd(), resourceCulture);
            }
        }
        
        public static string CustomerAdministrationSettingsView_UseCustomerAdministrationInBradefen {
            get {
                return ResourceManager.GetString(beltetra.iid.aVE(), resourceCulture);
            }
        }
        
        public static string CustomerAdministrationSettingsViewModel_Initialize_Lade_Kundenadminstationseinstellungen____ {
            get {
                return ResourceManager.GetString(beltetra.iid.aVe(), resourceCulture);
            }
        }
        
        public static string CustomerAdministrationView_Kunden {
            get {
                return ResourceManager.GetString(beltetra.iid.aVF(), resourceCulture);
            }
        }
        
        public static string CustomerAdministrationViewModel_DeleteCustomer_BeimLöschenDesKundenIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.aVf(), resourceCulture);
            }
        }
        
        public static string CustomerContactPersonView_Beruf {
            get {
                return ResourceManager.GetString(beltetra.iid.aVG(), resourceCulture);
            }
        }
        
        public static string CustomerContactPersonView_EMail1 {
            get {
                return ResourceManager.GetString(beltetra.iid.aVg(), resourceCulture);
            }
        }
        
        public static string CustomerContactPersonView_EMail2 {
            get {
                return ResourceManager.GetString(beltetra.iid.aVH(), resourceCulture);
            }
        }
        
        public static string CustomerContactPersonView_Fax1 {
            get {
                return ResourceManager.GetString(beltetra.iid.aVh(), resourceCulture);
            }
        }
        
        public static string CustomerContactPersonView_Fax2 {
            get {
                return ResourceManager.GetString(beltetra.iid.aVI(), resourceCulture);
            }
        }
        
        public static string CustomerContactPersonView_Geburtsdatum {
            get {
                return ResourceManager.GetString(beltetra.iid.aVi(), resourceCulture);
            }
        }
        
        public static string CustomerContactPersonView_Handy {
            get {
                return ResourceManager.GetString(beltetra.iid.aVJ(), resourceCulture);
            }
        }
        
        public static string CustomerContactPersonView_Kundenverwaltung {
            get {
                return ResourceManager.GetString(beltetra.iid.aVj(), resourceCulture);
            }
        }
        
        public static string CustomerContactPersonView_Mobil {
            get {
                return ResourceManager.GetString(beltetra.iid.aVK(), resourceCulture);
            }
        }
        
        public static string CustomerContactPersonView_NeuerWebAccount {
            get {
                return ResourceManager.GetString(beltetra.iid.aVk(), resourceCulture);
            }
        }
        
        public static string CustomerContactPersonView_Privat {
            get {
                return ResourceManager.GetString(beltetra.iid.aVL(), resourceCulture);
            }
        }
        
        public static string CustomerContactPersonView_TelGesch2 {
            get {
                return ResourceManager.GetString(beltetra.iid.aVl(), resourceCulture);
            }
        }
        
        public static string CustomerContactPersonView_Titel {
            get {
                return ResourceManager.GetString(beltetra.iid.aVM(), resourceCulture);
            }
        }
        
        public static string CustomerContactPersonViewModel_AddWebAccount_Bitte_speichern_Sie__bevor_Sie_die_WebAccount_Verwaltung_öffnen_ {
            get {
                return ResourceManager.GetString(beltetra.iid.aVm(), resourceCulture);
            }
        }
        
        public static string CustomerContactPersonViewModel_DeleteContactPerson_Änderungen_treten_erst_in_Kraft_wenn_Kunde_gespeichert_wird {
            get {
                return ResourceManager.GetString(beltetra.iid.aVN(), resourceCulture);
            }
        }
        
        public static string CustomerContactPersonViewModel_DeleteContactPerson_Änderungen_treten_erst_nach_Speicherung_in_Kraft {
            get {
                return ResourceManager.GetString(beltetra.iid.aVn(), resourceCulture);
            }
        }
        
        public static string CustomerContactPersonViewModel_DeleteContactPerson_Ansprechpartner_wirklich_löschen_ {
            get {
                return ResourceManager.GetString(beltetra.iid.aVO(), resourceCulture);
            }
        }
        
        public static string CustomerContactPersonViewModel_DeleteContactPerson_Dieser_Ansprechpartner_kann_nicht_gelöscht_werden__da_eine_Verknüpfung_zu_einem_aktivem_Web_Account_besteht_ {
            get {
                return ResourceManager.GetString(beltetra.iid.aVo(), resourceCulture);
            }
        }
        
        public static string CustomerContactPersonViewModel_DeleteContactPerson_Standard_Asnprechpartner_kann_nicht_gelöscht_werden {
            get {
                return ResourceManager.GetString(beltetra.iid.aVP(), resourceCulture);
            }
        }
        
        public static string CustomerContactPersonViewModel_LoadContactSalutations_BeimLadenDerAnredenIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.aVp(), resourceCulture);
            }
        }
        
        public static string CustomerContactPersonViewModel_Save_AnsprechpartnerKonnteNichtAngelegtWerden {
            get {
                return ResourceManager.GetString(beltetra.iid.aVQ(), resourceCulture);
            }
        }
        
        public static string CustomerContactPersonViewModel_Save_AnsprechpartnerKonnteNichtEditiertWerden {
            get {
                return ResourceManager.GetString(beltetra.iid.aVq(), resourceCulture);
            }
        }
        
        public static string CustomerContactPersonViewModel_Save_EinFehlerIstAufgetreten {
            get {
                return ResourceManager.GetString(beltetra.iid.aVR(), resourceCulture);
            }
        }
        
        public static string CustomerDashboardView_Diagramme {
            get {
                return ResourceManager.GetString(beltetra.iid.aVr(), resourceCulture);
            }
        }
        
        public static string CustomerDashboardViewModel_CustomerDashboardViewModel_KundenDashboard {
            get {
                return ResourceManager.GetString(beltetra.iid.aVS(), resourceCulture);
            }
        }
        
        public static string CustomerDashboardViewModel_Load_BeimGenerierenDesKundenDashboardsIstFolgenderFehlerAufgetreten {
            get {
                return ResourceManager.GetString(beltetra.iid.aVs(), resourceCulture);
            }
        }
        
        public static string CustomerDetailsView_Außendienst {
            get {
                return ResourceManager.GetString(beltetra.iid.aVT(), resourceCulture);
            }
        }
        
        public static string CustomerDetailsView_EMail {
            get {
                return ResourceManager.GetString(beltetra.iid.aVt(), resourceCulture);
            }
        }
        
        public static string CustomerDetailsView_TelefonGesch {
            get {
                return ResourceManager.GetString(beltetra.iid.aVU(), resourceCulture);
            }
        }
        
        public static string CustomerDetailsView_TelefonPrivat {
            get {
                return ResourceManager.GetString(beltetra.iid.aVu(), resourceCulture);
            }
        }
        
        public static string CustomerDetailsView_Vertretung {
            get {
                return ResourceManager.GetString(beltetra.iid.aVV(), resourceCulture);
            }
        }
        
        public static string CustomerDetailView_KundenDaten {
            get {
                return ResourceManager.GetString(beltetra.iid.aVv(), resourceCulture);
            }
        }
        
        public static string CustomerDetailView_KundenNummer {
            get {
                return ResourceManager.GetString(beltetra.iid.aVW(), resourceCulture);
            }
        }
        
        public static string CustomerDetailView_Logo {
            get {
                return ResourceManager.GetString(beltetra.iid.aVw(), resourceCulture);
            }
        }
        
        public static string CustomerDetailViewModel_SaveDefaultLogo_EsIstFolgenderFehlerBeimSpeichernDesKundenLogosAufgetreten {
            get {
                return ResourceManager.GetString(beltetra.iid.aVX(), resourceCulture);
            }
        }
        
        public static string CustomerDevicesFilterEnumtoTextConverter_Antivirus {
            get {
                return ResourceManager.GetString(beltetra.iid.aVx(), resourceCulture);
            }
        }
        
        public static string CustomerDevicesFilterEnumtoTextConverter_CPU {
            get {
                return ResourceManager.GetString(beltetra.iid.aVY(), resourceCulture);
            }
        }
        
        public static string CustomerDevicesFilterEnumtoTextConverter_Devicename {
            get {
                return ResourceManager.GetString(beltetra.iid.aVy(), resourceCulture);
            }
        }
        
        public static string CustomerDevicesFilterEnumtoTextConverter_GPU {
            get {
                return ResourceManager.GetString(beltetra.iid.aVZ(), resourceCulture);
            }
        }
        
        public static string CustomerDevicesFilterEnumToTextConverter_InstallationDate {
            get {
                return ResourceManager.GetString(beltetra.iid.aVz(), resourceCulture);
            }
        }
        
        public static string CustomerDevicesFilterEnumtoTextConverter_Manufacturer {
            get {
                return ResourceManager.GetString(beltetra.iid.avA(), resourceCulture);
            }
        }
        
        public static string CustomerDevicesFilterEnumToTextConverter_Model {
            get {
                return ResourceManager.GetString(beltetra.iid.ava(), resourceCulture);
            }
        }
        
        public static string CustomerDevicesFilterEnumtoTextConverter_OSVersion {
            get {
                return ResourceManager.GetString(beltetra.iid.avB(), resourceCulture);
            }
        }
        
        public static string CustomerDevicesFilterEnumtoTextConverter_RAM {
            get {
                return ResourceManager.GetString(beltetra.iid.avb(), resourceCulture);
            }
        }
        
        public static string CustomerDevicesFilterEnumtoTextConverter_User {
            get {
                return ResourceManager.GetString(beltetra.iid.avC(), resourceCulture);
            }
        }
        
        public static string CustomerDevicesFilterEnumtoTextConverter_Windows11Upgrade {
            get {
                return ResourceManager.GetString(beltetra.iid.avc(), resourceCulture);
            }
        }
        
        public static string CustomerNavigationTreeView_KundeSuchen {
            get {
                return ResourceManager.GetString(beltetra.iid.avD(), resourceCulture);
            }
        }
        
        public static string CustomerNavigationTreeViewModel_CustomerNavigationTreeViewModel_Navigation {
            get {
                return ResourceManager.GetString(beltetra.iid.avd(), resourceCulture);
            }
        }
        
        public static string CustomerResultOverviewView_LastContact {
            get {
                return ResourceManager.GetString(beltetra.iid.avE(), resourceCulture);
            }
        }
        
        public static string CustomerResultOverviewView_ManufacturerGuaranteeCheck {
            get {
                return ResourceManager.GetString(beltetra.iid.ave(), resourceCulture);
            }
        }
        
        public static string CustomerResultsOverviewView_AlleCheckdetailsFürDiesesGerätAnzeigen {
            get {
                return ResourceManager.GetString(beltetra.iid.avF(), resourceCulture);
            }
        }
        
        public static string CustomerResultsOverviewView_AlleCheckdetailsFürDiesesGerätBearbeiten {
            get {
                return ResourceManager.GetString(beltetra.iid.avf(), resourceCulture);
            }
        }
        
        public static string CustomerResultsOverviewView_ChecksFürDiesesGerätSofortAusführen {
            get {
                return ResourceManager.GetString(beltetra.iid.avG(), resourceCulture);
            }
        }
        
        public static string CustomerResultsOverviewView_DetailsFürDiesenCheckAnzeigen {
            get {
                return ResourceManager.GetString(beltetra.iid.avg(), resourceCulture);
            }
        }
        
        public static string CustomerResultsOverviewView_WartungsmodusAktivierenDeaktivieren {
            get {
                return ResourceManager.GetString(beltetra.iid.avH(), resourceCulture);
            }
        }
        
        public static string CustomerResultsOverviewViewModel_DeleteCheckResults_Beim_Löschen_der_Checkergebnisse_ist_folgender_Fehler_aufgetreten_ {
            get {
                return ResourceManager.GetString(beltetra.iid.avh(), resourceCulture);
            }
        }
        
        public static string CustomerResultsOverviewViewModel_SaveOkResult_Beim_Hinzufügen_eines_Ergebnisses {
            get {
                return ResourceManager.GetString(beltetra.iid.avI(), resourceCulture);
            }
        }
        
        public static string CustomerResultsOverviewViewModel_SaveOkResult_Success_wurde_manuell_eingetragen_ {
            get {
                return ResourceManager.GetString(beltetra.iid.avi(), resourceCulture);
            }
        }
        
        public static string CustomerSelectionView_BitteKundeAuswählen {
            get {
                return ResourceManager.GetString(beltetra.iid.avJ(), resourceCulture);
            }
        }
        
        public static string CustomerSelectionView_GefundeneKunden {
            get {
                return ResourceManager.GetString(beltetra.iid.avj(), resourceCulture);
            }
        }
        
        public static string CustomerSelectionView_IhreLetzteInventarisierungsauswahlWar {
            get {
                return ResourceManager.GetString(beltetra.iid.avK(), resourceCulture);
            }
        }
        
        public static string CustomerSelectionView_SuchtextOderSeriennummer {
            get {
                return ResourceManager.GetString(beltetra.iid.avk(), resourceCulture);
            }
        }
        
        public static string CustomerSelectionViewModel_Search_EsIstFolgenderFehlerBeimSuchenDerKundenAufgetreten {
            get {
                return ResourceManager.GetString(beltetra.iid.avL(), resourceCulture);
            }
        }
        
        public static string CustomerSelectionViewModel_Search_EsIstFolgenderFehlerBeimSuchenDerKundenAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.avl(), resourceCulture);
            }
        }
        
        public static string CustomerSiteAdministrationView_Adresszusatz {
            get {
                return ResourceManager.GetString(beltetra.iid.avM(), resourceCulture);
            }
        }
        
        public static string CustomerSiteAdministrationView_Postfach {
            get {
                return ResourceManager.GetString(beltetra.iid.avm(), resourceCulture);
            }
        }
        
        public static string CustomerSiteAdministrationView_Postleitzahl {
            get {
                return ResourceManager.GetString(beltetra.iid.avN(), resourceCulture);
            }
        }
        
        public static string CustomerSiteAdministrationView_Stadt {
            get {
                return ResourceManager.GetString(beltetra.iid.avn(), resourceCulture);
            }
        }
        
        public static string CustomerSiteAdministrationViewModel_Delete_WollenSieDenStandort {
            get {
                return ResourceManager.GetString(beltetra.iid.avO(), resourceCulture);
            }
        }
        
        public static string CustomerSiteAdministrationViewModel_Delete_WollenSieDenStandort0WirklichLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.avo(), resourceCulture);
            }
        }
        
        public static string CustomerSiteCredentialsView_AnmeldungDuplizieren {
            get {
                return ResourceManager.GetString(beltetra.iid.avP(), resourceCulture);
            }
        }
        
        public static string CustomerSiteCredentialsView_AnmeldungLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.avp(), resourceCulture);
            }
        }
        
        public static string CustomerSiteCredentialsView_AnmeldungSpeichern {
            get {
                return ResourceManager.GetString(beltetra.iid.avQ(), resourceCulture);
            }
        }
        
        public static string CustomerSiteCredentialsView_AusgewählteAnmeldung {
            get {
                return ResourceManager.GetString(beltetra.iid.avq(), resourceCulture);
            }
        }
        
        public static string CustomerSiteCredentialsView_Azure {
            get {
                return ResourceManager.GetString(beltetra.iid.avR(), resourceCulture);
            }
        }
        
        public static string CustomerSiteCredentialsView_Benutzername {
            get {
                return ResourceManager.GetString(beltetra.iid.avr(), resourceCulture);
            }
        }
        
        public static string CustomerSiteCredentialsView_Domain {
            get {
                return ResourceManager.GetString(beltetra.iid.avS(), resourceCulture);
            }
        }
        
        public static string CustomerSiteCredentialsView_KlickenSieAufDenButtonUmEineNeueAnmeldungAnzulegen {
            get {
                return ResourceManager.GetString(beltetra.iid.avs(), resourceCulture);
            }
        }
        
        public static string CustomerSiteCredentialsView_KlickenSieInDerListeLinksAufEineAnmeldungUmWeitereDetailsZuSehen {
            get {
                return ResourceManager.GetString(beltetra.iid.avT(), resourceCulture);
            }
        }
        
        public static string CustomerSiteCredentialsView_NeueAnmeldungAnlegen {
            get {
                return ResourceManager.GetString(beltetra.iid.avt(), resourceCulture);
            }
        }
        
        public static string CustomerSiteCredentialsView_NewLogin {
            get {
                return ResourceManager.GetString(beltetra.iid.avU(), resourceCulture);
            }
        }
        
        public static string CustomerSiteCredentialsView_SieHabenKeineAnmeldungAusgewählt {
            get {
                return ResourceManager.GetString(beltetra.iid.avu(), resourceCulture);
            }
        }
        
        public static string CustomerSiteCredentialsView_SieHabenNochKeineAnmeldungenAngelegt {
            get {
                return ResourceManager.GetString(beltetra.iid.avV(), resourceCulture);
            }
        }
        
        public static string CustomerSiteCredentialsView_WennDieseAnmeldungDeaktiviertWirdWirdSieNichtMehrZurAuthentifizierungVerwendet {
            get {
                return ResourceManager.GetString(beltetra.iid.avv(), resourceCulture);
            }
        }
        
        public static string CustomerSiteCredentialsView_Workgroup {
            get {
                return ResourceManager.GetString(beltetra.iid.avW(), resourceCulture);
            }
        }
        
        public static string CustomerSiteCredentialsViewModel_Delete_BeimLöschenDerAnmeldungIstEinFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.avw(), resourceCulture);
            }
        }
        
        public static string CustomerSiteCredentialsViewModel_Delete_WollenSieDieAnmeldedaten1WirklichLöschen0DasKannNichtRückgängigGemachtWerden {
            get {
                return ResourceManager.GetString(beltetra.iid.avX(), resourceCulture);
            }
        }
        
        public static string CustomerSiteCredentialsViewModel_Initialize_AnmeldungenVerwaltenFürKunde01 {
            get {
                return ResourceManager.GetString(beltetra.iid.avx(), resourceCulture);
            }
        }
        
        public static string CustomerSiteCredentialsViewModel_New_NeueAnmeldung {
            get {
                return ResourceManager.GetString(beltetra.iid.avY(), resourceCulture);
            }
        }
        
        public static string CustomerSiteCredentialsViewModel_Save_BeimSpeichernDerAnmeldungIstEinFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.avy(), resourceCulture);
            }
        }
        
        public static string CustomerSiteDeviceOverviewDeviceTabEnumToLocalizableStringConverter_Convert_Alle_Geräte {
            get {
                return ResourceManager.GetString(beltetra.iid.avZ(), resourceCulture);
            }
        }
        
        public static string CustomerSiteDeviceOverviewTabsViewModel_Initialize_Alle_Geräte {
            get {
                return ResourceManager.GetString(beltetra.iid.avz(), resourceCulture);
            }
        }
        
        public static string CustomerSiteDeviceOverviewView_LastStartTime {
            get {
                return ResourceManager.GetString(beltetra.iid.aWA(), resourceCulture);
            }
        }
        
        public static string CustomerSiteDeviceOverviewViewModel_Letzer_Benutzer {
            get {
                return ResourceManager.GetString(beltetra.iid.aWa(), resourceCulture);
            }
        }
        
        public static string CustomerSites {
            get {
                return ResourceManager.GetString(beltetra.iid.aC(), resourceCulture);
            }
        }
        
        public static string CustomerStatisticsView_Kundenstatistik {
            get {
                return ResourceManager.GetString(beltetra.iid.aWB(), resourceCulture);
            }
        }
        
        public static string CustomerStatisticsViewModel_CustomerStatisticsViewModel_Kundenstatistik {
            get {
                return ResourceManager.GetString(beltetra.iid.aWb(), resourceCulture);
            }
        }
        
        public static string CustomerSyncWarningText {
            get {
                return ResourceManager.GetString(beltetra.iid.aWC(), resourceCulture);
            }
        }
        
        public static string CustomerSyncWarnMessage {
            get {
                return ResourceManager.GetString(beltetra.iid.aWc(), resourceCulture);
            }
        }
        
        public static string CustomerTreeItemViewModel_CustomerTreeItemViewModel_DalrotiaDashboardÖffnen {
            get {
                return ResourceManager.GetString(beltetra.iid.aWD(), resourceCulture);
            }
        }
        
        public static string CustomerTreeItemViewModel_CustomerTreeItemViewModel_KundenInformationen {
            get {
                return ResourceManager.GetString(beltetra.iid.aWd(), resourceCulture);
            }
        }
        
        public static string CustomerTreeItemViewModel_CustomerTreeItemViewModel_ReportKompletterKunde {
            get {
                return ResourceManager.GetString(beltetra.iid.aWE(), resourceCulture);
            }
        }
        
        public static string CustomerView_Infrastrukturstandorte {
            get {
                return ResourceManager.GetString(beltetra.iid.aWe(), resourceCulture);
            }
        }
        
        public static string CustomerView_Kunde {
            get {
                return ResourceManager.GetString(beltetra.iid.aWF(), resourceCulture);
            }
        }
        
        public static string CustomerView_Kundeninformationen {
            get {
                return ResourceManager.GetString(beltetra.iid.aWf(), resourceCulture);
            }
        }
        
        public static string CustomerView_Lade {
            get {
                return ResourceManager.GetString(beltetra.iid.aWG(), resourceCulture);
            }
        }
        
        public static string CustomerViewModel_CustomerViewModel_Kunde_löschen {
            get {
                return ResourceManager.GetString(beltetra.iid.aWg(), resourceCulture);
            }
        }
        
        public static string CustomerViewModel_Delete_SollDerKunde0WirklichEntferntWerden {
            get {
                return ResourceManager.GetString(beltetra.iid.aWH(), resourceCulture);
            }
        }
        
        public static string Das_Rechnungen_Modul_ist_davon_ausgenommen {
            get {
                return ResourceManager.GetString(beltetra.iid.aWh(), resourceCulture);
            }
        }
        
        public static string DasDatumWirdImmerAktualisiertWennFolgendeBereichInventarisiertWurden {
            get {
                return ResourceManager.GetString(beltetra.iid.aWI(), resourceCulture);
            }
        }
        
        public static string DashboardUeberspringen {
            get {
                return ResourceManager.GetString(beltetra.iid.aWi(), resourceCulture);
            }
        }
        
        public static string DashboardView_ALL {
            get {
                return ResourceManager.GetString(beltetra.iid.aWJ(), resourceCulture);
            }
        }
        
        public static string DashboardView_DurchAntivirusproduktGeschützt {
            get {
                return ResourceManager.GetString(beltetra.iid.aWj(), resourceCulture);
            }
        }
        
        public static string DashboardView_EndpointUserActivityStatus {
            get {
                return ResourceManager.GetString(beltetra.iid.aWK(), resourceCulture);
            }
        }
        
        public static string DashboardView_GefundenAm {
            get {
                return ResourceManager.GetString(beltetra.iid.aWk(), resourceCulture);
            }
        }
        
        public static string DashboardView_Keine_Modulrechte {
            get {
                return ResourceManager.GetString(beltetra.iid.aWL(), resourceCulture);
            }
        }
        
        public static string DashboardView_KürzlicheAlarme {
            get {
                return ResourceManager.GetString(beltetra.iid.aWl(), resourceCulture);
            }
        }
        
        public static string DashboardView_LastUser {
            get {
                return ResourceManager.GetString(beltetra.iid.aWM(), resourceCulture);
            }
        }
        
        public static string DashboardView_NichtDurchAntivirusproduktGeschützt {
            get {
                return ResourceManager.GetString(beltetra.iid.aWm(), resourceCulture);
            }
        }
        
        public static string DashboardView_Produktverteilung {
            get {
                return ResourceManager.GetString(beltetra.iid.aWN(), resourceCulture);
            }
        }
        
        public static string DashboardViewModel_AddThreatToExceptionList_Auf_dem_Gerät_wurde_keine_Policy_angelegt__bitte_wählen_Sie_im_Baum_eine_Infrastruktur_ein_Gerät_aus__welches_eine_Policy_hat {
            get {
                return ResourceManager.GetString(beltetra.iid.aWn(), resourceCulture);
            }
        }
        
        public static string DashboardViewModel_AddThreatToExceptionList_Auf_dem_Kunden_wurde_keine_Policy_angelegt__bitte_wählen_Sie_im_Baum_eine_Infrastruktur_ein_Gerät_aus__welches_eine_Policy_hat {
            get {
                return ResourceManager.GetString(beltetra.iid.aWO(), resourceCulture);
            }
        }
        
        public static string DashboardViewModel_AddThreatToExceptionList_Auf_dem_Standort_wurde_keine_Policy_angelegt__bitte_wählen_Sie_im_Baum_eine_Infrastruktur_ein_Gerät_aus__welches_eine_Policy_hat {
            get {
                return ResourceManager.GetString(beltetra.iid.aWo(), resourceCulture);
            }
        }
        
        public static string DashboardViewModel_AddThreatToExceptionList_Auf_der_Kategorie_wurde_keine_Policy_angelegt__bitte_wählen_Sie_im_Baum_eine_Infrastruktur_ein_Gerät_aus__welches_eine_Policy_hat {
            get {
                return ResourceManager.GetString(beltetra.iid.aWP(), resourceCulture);
            }
        }
        
        public static string DashboardViewModel_AddThreatToExceptionList_Keine_aktive_Policy_gefunden {
            get {
                return ResourceManager.GetString(beltetra.iid.aWp(), resourceCulture);
            }
        }
        
        public static string DashboardViewModel_CheckVersions__und_ {
            get {
                return ResourceManager.GetString(beltetra.iid.aWQ(), resourceCulture);
            }
        }
        
        public static string DashboardViewModel_CheckVersions__verfügbar__Download_unter_https___zenvirix_de_Downloads {
            get {
                return ResourceManager.GetString(beltetra.iid.aWq(), resourceCulture);
            }
        }
        
        public static string DashboardViewModel_CreateProductTypeChart__0__Produkte {
            get {
                return ResourceManager.GetString(beltetra.iid.aWR(), resourceCulture);
            }
        }
        
        public static string DashboardViewModel_CreateProductTypeChart__0__Produkte_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.aWr(), resourceCulture);
            }
        }
        
        public static string DashboardViewModel_CreateProductTypeChart_0Produkte {
            get {
                return ResourceManager.GetString(beltetra.iid.aWS(), resourceCulture);
            }
        }
        
        public static string DashboardViewModel_CreateThreatsAndPieChart_0Geräte {
            get {
                return ResourceManager.GetString(beltetra.iid.aWs(), resourceCulture);
            }
        }
        
        public static string DashboardViewModel_CreateThreatsAndPieChart_1Gerät {
            get {
                return ResourceManager.GetString(beltetra.iid.aWT(), resourceCulture);
            }
        }
        
        public static string DashboardViewModel_CreateThreatsAndPieChart_AntivirusAktiv {
            get {
                return ResourceManager.GetString(beltetra.iid.aWt(), resourceCulture);
            }
        }
        
        public static string DashboardViewModel_CreateThreatsAndPieChart_AntivirusInaktiv {
            get {
                return ResourceManager.GetString(beltetra.iid.aWU(), resourceCulture);
            }
        }
        
        public static string DashboardViewModel_DashboardViewModel_Dashboard {
            get {
                return ResourceManager.GetString(beltetra.iid.aWu(), resourceCulture);
            }
        }
        
        public static string DashboardViewModel_DoNothing_Der_Antiviren_Sensor_wird_die_Datei_nun_ignorieren_ {
            get {
                return ResourceManager.GetString(beltetra.iid.aWV(), resourceCulture);
            }
        }
        
        public static string DashboardViewModel_Initialize_KeinGerätAusgewählt {
            get {
                return ResourceManager.GetString(beltetra.iid.aWv(), resourceCulture);
            }
        }
        
        public static string DashboardViewModel_OrderDelete_Datei_löschen {
            get {
                return ResourceManager.GetString(beltetra.iid.aWW(), resourceCulture);
            }
        }
        
        public static string DashboardViewModel_OrderDelete_Die_Datei_wird_in_Kürze_aus_der_Quarantäne_gelöscht {
            get {
                return ResourceManager.GetString(beltetra.iid.aWw(), resourceCulture);
            }
        }
        
        public static string DashboardViewModel_OrderRelease_Aufgabe_konnte_nicht_gespeichert_werden_ {
            get {
                return ResourceManager.GetString(beltetra.iid.aWX(), resourceCulture);
            }
        }
        
        public static string DashboardViewModel_OrderRelease_Datei_freigeben {
            get {
                return ResourceManager.GetString(beltetra.iid.aWx(), resourceCulture);
            }
        }
        
        public static string DashboardViewModel_OrderRelease_Die_Datei_wird_in_Kürze_wieder_freigegeben_ {
            get {
                return ResourceManager.GetString(beltetra.iid.aWY(), resourceCulture);
            }
        }
        
        public static string DasKommtMeistensDaherDassDerKundeKeineStandardAnschriftOderKeinenStandardAnsprechpartnerHat {
            get {
                return ResourceManager.GetString(beltetra.iid.aWy(), resourceCulture);
            }
        }
        
        public static string DataStoreOutputs {
            get {
                return ResourceManager.GetString(beltetra.iid.aWZ(), resourceCulture);
            }
        }
        
        public static string DateienInQuarantäne {
            get {
                return ResourceManager.GetString(beltetra.iid.aWz(), resourceCulture);
            }
        }
        
        public static string Dateigröße {
            get {
                return ResourceManager.GetString(beltetra.iid.awA(), resourceCulture);
            }
        }
        
        public static string Dateitypen {
            get {
                return ResourceManager.GetString(beltetra.iid.awa(), resourceCulture);
            }
        }
        
        public static string Daten {
            get {
                return ResourceManager.GetString(beltetra.iid.awB(), resourceCulture);
            }
        }
        
        public static string DatenFilter {
            get {
                return ResourceManager.GetString(beltetra.iid.awb(), resourceCulture);
            }
        }
        
        public static string Datentyp {
            get {
                return ResourceManager.GetString(beltetra.iid.awC(), resourceCulture);
            }
        }
        
        public static string DatenWerdenAufbereitet {
            get {
                return ResourceManager.GetString(beltetra.iid.awc(), resourceCulture);
            }
        }
        
        public static string DatenWerdenGeladen {
            get {
                return ResourceManager.GetString(beltetra.iid.awD(), resourceCulture);
            }
        }
        
        public static string Dauer {
            get {
                return ResourceManager.GetString(beltetra.iid.awd(), resourceCulture);
            }
        }
        
        public static string Days {
            get {
                return ResourceManager.GetString(beltetra.iid.Gk(), resourceCulture);
            }
        }
        
        public static string DaySeedOptionEnumToLocalizeableStringConverter_Convert_Dritten {
            get {
                return ResourceManager.GetString(beltetra.iid.awE(), resourceCulture);
            }
        }
    }
}
