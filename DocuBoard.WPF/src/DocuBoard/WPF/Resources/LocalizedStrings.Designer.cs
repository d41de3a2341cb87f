namespace DocuBoard.WPF.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public partial class LocalizedStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LocalizedStrings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DocuBoard.WPF.Resources.LocalizedStrings", typeof(LocalizedStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string @_ {
            get {
                return ResourceManager.GetString("_", resourceCulture);
            }
        }

        public static string __0__wurde_zum_Kunde__1__verschoben__Warnung_bezueglich_Zuweisungen_wurde_ignoriert_ {
            get {
                return ResourceManager.GetString("_0__mit_ID__1__wurde_zum_Kunde__2__verschoben__Warnung_bezueglich_Zuweisungen_wurde_ignoriert_", resourceCulture);
            }
        }

        public static string _0Löschen {
            get {
                return ResourceManager.GetString("_0Löschen", resourceCulture);
            }
        }

        public static string _0Meldung1 {
            get {
                return ResourceManager.GetString("_0Meldung1", resourceCulture);
            }
        }

        public static string _Anfragen_Support {
            get {
                return ResourceManager.GetString("_Anfragen_Support", resourceCulture);
            }
        }

        public static string _WebAccountView_Days {
            get {
                return ResourceManager.GetString("_WebAccountView_Days", resourceCulture);
            }
        }

        public static string Abbrechen {
            get {
                return ResourceManager.GetString("Abbrechen", resourceCulture);
            }
        }

        public static string AbgelaufeneJobsAnzeigen {
            get {
                return ResourceManager.GetString("AbgelaufeneJobsAnzeigen", resourceCulture);
            }
        }

        public static string Abgeschlossen {
            get {
                return ResourceManager.GetString("Abgeschlossen", resourceCulture);
            }
        }

        public static string Aboutview_Grid_DiskSpace {
            get {
                return ResourceManager.GetString("Aboutview_Grid_DiskSpace", resourceCulture);
            }
        }

        public static string Aboutview_Grid_NumberOfEntries {
            get {
                return ResourceManager.GetString("Aboutview_Grid_NumberOfEntries", resourceCulture);
            }
        }

        public static string Aboutview_Grid_TableName {
            get {
                return ResourceManager.GetString("Aboutview_Grid_TableName", resourceCulture);
            }
        }

        public static string AboutView_Lizenzart {
            get {
                return ResourceManager.GetString("AboutView_Lizenzart", resourceCulture);
            }
        }

        public static string AboutView_LogPaketErstellen {
            get {
                return ResourceManager.GetString("AboutView_LogPaketErstellen", resourceCulture);
            }
        }

        public static string AboutView_Support {
            get {
                return ResourceManager.GetString("AboutView_Support", resourceCulture);
            }
        }

        public static string Aboutview_Tooltip_CompatibilityLevel {
            get {
                return ResourceManager.GetString("Aboutview_Tooltip_CompatibilityLevel", resourceCulture);
            }
        }

        public static string AboutView_Tooltip_CostThresholdForParallelism {
            get {
                return ResourceManager.GetString("AboutView_Tooltip_CostThresholdForParallelism", resourceCulture);
            }
        }

        public static string Aboutview_Tooltip_Databaseconfiguration {
            get {
                return ResourceManager.GetString("Aboutview_Tooltip_Databaseconfiguration", resourceCulture);
            }
        }

        public static string Aboutview_Tooltip_Growth {
            get {
                return ResourceManager.GetString("Aboutview_Tooltip_Growth", resourceCulture);
            }
        }

        public static string Aboutview_Tooltip_IsAutoCreateStatsOn {
            get {
                return ResourceManager.GetString("Aboutview_Tooltip_IsAutoCreateStatsOn", resourceCulture);
            }
        }

        public static string Aboutview_Tooltip_IsAutoShrinkOn {
            get {
                return ResourceManager.GetString("Aboutview_Tooltip_IsAutoShrinkOn", resourceCulture);
            }
        }

        public static string Aboutview_Tooltip_IsAutoUpdateStatsOn {
            get {
                return ResourceManager.GetString("Aboutview_Tooltip_IsAutoUpdateStatsOn", resourceCulture);
            }
        }

        public static string Aboutview_Tooltip_MaxDegreeOfParallelism {
            get {
                return ResourceManager.GetString("Aboutview_Tooltip_MaxDegreeOfParallelism", resourceCulture);
            }
        }

        public static string Aboutview_Tooltip_MaxServerMemoryTxt {
            get {
                return ResourceManager.GetString("Aboutview_Tooltip_MaxServerMemoryTxt", resourceCulture);
            }
        }

        public static string Aboutview_Tooltip_Memory {
            get {
                return ResourceManager.GetString("Aboutview_Tooltip_Memory", resourceCulture);
            }
        }

        public static string Aboutview_Tooltip_RecoveryModelDesc {
            get {
                return ResourceManager.GetString("Aboutview_Tooltip_RecoveryModelDesc", resourceCulture);
            }
        }

        public static string Aboutview_tooltip_Serverconfiguration {
            get {
                return ResourceManager.GetString("Aboutview_tooltip_Serverconfiguration", resourceCulture);
            }
        }

        public static string Aboutview_Tooltip_Size {
            get {
                return ResourceManager.GetString("Aboutview_Tooltip_Size", resourceCulture);
            }
        }

        public static string Aboutview_Tooltip_SizeOf10BiggestTables {
            get {
                return ResourceManager.GetString("Aboutview_Tooltip_SizeOf10BiggestTables", resourceCulture);
            }
        }

        public static string Aboutview_Tooltip_Storage {
            get {
                return ResourceManager.GetString("Aboutview_Tooltip_Storage", resourceCulture);
            }
        }

        public static string AboutView_Über {
            get {
                return ResourceManager.GetString("AboutView_Über", resourceCulture);
            }
        }

        public static string AboutView_Webseite {
            get {
                return ResourceManager.GetString("AboutView_Webseite", resourceCulture);
            }
        }

        public static string AboutViewModel_AboutViewModel_ÜberDasProdukt {
            get {
                return ResourceManager.GetString("AboutViewModel_AboutViewModel_ÜberDasProdukt", resourceCulture);
            }
        }

        public static string AboutViewModel_SystemhausLizenzPro {
            get {
                return ResourceManager.GetString("AboutViewModel_SystemhausLizenzPro", resourceCulture);
            }
        }

        public static string AboutViewModel_SystemhausLizenzStandard {
            get {
                return ResourceManager.GetString("AboutViewModel_SystemhausLizenzStandard", resourceCulture);
            }
        }

        public static string AbouView_Databaseconfiguration {
            get {
                return ResourceManager.GetString("AbouView_Databaseconfiguration", resourceCulture);
            }
        }

        public static string AbouView_MemoryP1 {
            get {
                return ResourceManager.GetString("AbouView_MemoryP1", resourceCulture);
            }
        }

        public static string AbouView_MemoryP2 {
            get {
                return ResourceManager.GetString("AbouView_MemoryP2", resourceCulture);
            }
        }

        public static string AbouView_Refresh {
            get {
                return ResourceManager.GetString("AbouView_Refresh", resourceCulture);
            }
        }

        public static string AbouView_Serverconfiguration {
            get {
                return ResourceManager.GetString("AbouView_Serverconfiguration", resourceCulture);
            }
        }

        public static string AbouView_SQLServerCheck_Tool {
            get {
                return ResourceManager.GetString("AbouView_SQLServerCheck_Tool", resourceCulture);
            }
        }

        public static string AbouView_Storage {
            get {
                return ResourceManager.GetString("AbouView_Storage", resourceCulture);
            }
        }

        public static string Abschließen {
            get {
                return ResourceManager.GetString("Abschließen", resourceCulture);
            }
        }

        public static string Abteilung {
            get {
                return ResourceManager.GetString("Abteilung", resourceCulture);
            }
        }

        public static string Abweichender_Benutzer {
            get {
                return ResourceManager.GetString("Abweichender_Benutzer", resourceCulture);
            }
        }

        public static string AcceptEulaForPackagesView_Ablehnen {
            get {
                return ResourceManager.GetString("AcceptEulaForPackagesView_Ablehnen", resourceCulture);
            }
        }

        public static string AcceptEulaForPackagesView_Akzeptieren {
            get {
                return ResourceManager.GetString("AcceptEulaForPackagesView_Akzeptieren", resourceCulture);
            }
        }

        public static string AcceptEulaForPackagesView_AlleAkzeptieren {
            get {
                return ResourceManager.GetString("AcceptEulaForPackagesView_AlleAkzeptieren", resourceCulture);
            }
        }

        public static string AcceptEulaForPackagesView_LadeEULAs {
            get {
                return ResourceManager.GetString("AcceptEulaForPackagesView_LadeEULAs", resourceCulture);
            }
        }

        public static string AcceptEulaForPackagesViewModel_LoadEula_EsIstFolgenderFehlerBeimLadenDerEULAsAufgetreten01 {
            get {
                return ResourceManager.GetString("AcceptEulaForPackagesViewModel_LoadEula_EsIstFolgenderFehlerBeimLadenDerEULAsAufgetreten01", resourceCulture);
            }
        }

        public static string AccessData {
            get {
                return ResourceManager.GetString("AccessData", resourceCulture);
            }
        }

        public static string AccessData_Duplicate_1_ {
            get {
                return ResourceManager.GetString("AccessData_Duplicate_1_", resourceCulture);
            }
        }

        public static string AchtungAufDiesemGerätIstDasErforderlicheNetFrameworkNichtDurchDasBetriebssystemVorinstalliertBitteInstallierenSieMindestensNetFrameworkVersion462UmDieFunktionenDesAgentsZuGarantieren {
            get {
                return ResourceManager.GetString("AchtungAufDiesemGerätIstDasErforderlicheNetFrameworkNichtDurchDasBetriebssystemVorinstalliertBitteInstallierenSieMindestensNetFrameworkVersion462UmDieFunktionenDesAgentsZuGarantieren", resourceCulture);
            }
        }

        public static string AcousticWarningTreeItemView_FolgendeWAVEDateiBenutzenNurBeiInteraktivemModus {
            get {
                return ResourceManager.GetString("AcousticWarningTreeItemView_FolgendeWAVEDateiBenutzenNurBeiInteraktivemModus", resourceCulture);
            }
        }

        public static string AcousticWarningTreeItemView_NoWarning_OnMouseEnter_BeiAktivierterOptionErfolgtKeineAkustischeWarnungBeiEinemVirenfundDurchDenSystemScannerOderDenEchtzeitScanner {
            get {
                return ResourceManager.GetString("AcousticWarningTreeItemView_NoWarning_OnMouseEnter_BeiAktivierterOptionErfolgtKeineAkustischeWarnungBeiEinemVirenfund_DurchDenSystemScannerOderDenEchtzeitScanner", resourceCulture);
            }
        }

        public static string AcousticWarningTreeItemView_ÜberPCLautsprecherAbspielenNurBeiInteraktivemModus {
            get {
                return ResourceManager.GetString("AcousticWarningTreeItemView_ÜberPCLautsprecherAbspielenNurBeiInteraktivemModus", resourceCulture);
            }
        }

        public static string AcousticWarningTreeItemView_UsePCSpeakers_OnMouseEnter_BeiAktivierterOptionErfolgtKeineAkustischeWarnungMitDemStandardwarntonBeimFundEinesVirusDurchDenSystemScannerOderDenEchtzeitScannerDerWarntonWirdÜberDenInternenLautsprecherAbgespielt {
            get {
                return ResourceManager.GetString("AcousticWarningTreeItemView_UsePCSpeakers_OnMouseEnter_BeiAktivierterOptionErfolgtKeineAkustischeWarnungMitDemStandardWarntonBeimFundEinesVirusDurchDenSystemScannerOderDenEchtzeitScannerDerWarntonWirdÜberDenInternenLautsprecherAbgespielt", resourceCulture);
            }
        }

        public static string AcousticWarningTreeItemViewModel_AkustischeWarnungen {
            get {
                return ResourceManager.GetString("AcousticWarningTreeItemViewModel_AkustischeWarnungen", resourceCulture);
            }
        }

        public static string ActionOnFoundTreeItemView_AffectedGroup_OnMouseEnter_DieUnterBetroffeneEmailsGewählteOptionWirdAlsPrimäreAktionAusgeführtWennDerEmailSchutzEinenVirusBzwEinUnerwünschtesProgrammInEinerEmailFindetIstDieOptionIgnorierenGewähltKannUnterBetroffeneAnhängeZusätzlichAusgewähltWerdenWasImFalleEinesFundsImAnhangGeschehenSoll {
            get {
                return ResourceManager.GetString("ActionOnFoundTreeItemView_AffectedGroup_OnMouseEnter_DieUnterBetroffeneEmailsGewählteOptionWirdAlsPrimäreAktionAusgeführtWennDerEmailSchutzEinenVirusBzwEinUnerwünschtesProgrammInEinerEmailFindetIstDieOptionIgnorierenGewähltKannUnterBetroffeneAnhängeZusätzlichAusgewähltWerdenWasImFalleEinesFundsImAnhangGeschehenSoll", resourceCulture);
            }
        }

        public static string ActionOnFoundTreeItemView_AktionBeiFund {
            get {
                return ResourceManager.GetString("ActionOnFoundTreeItemView_AktionBeiFund", resourceCulture);
            }
        }

        public static string ActionOnFoundTreeItemView_Automatic_OnMouseEnter_BeiAktivierterOptionErscheintBeimFundEinesVirusBzwUnerwünschtenProgrammsKeinDialogInDemEineAktionAusgewähltWerdenKannDerBrowserSchutzReagiertNachDenVonIhnenInDiesemAbschnittVorgenommenenEinstellungen {
            get {
                return ResourceManager.GetString("ActionOnFoundTreeItemView_Automatic_OnMouseEnter_BeiAktivierterOptionErscheintBeimFundEinesVirusBzwUnerwünschtenProgrammsKeinDialogInDemEineAktionAusgewähltWerdenKannDerBrowserSchutzReagiertNachDenVonIhnenInDiesemAbschnittVorgenommenenEinstellungen", resourceCulture);
            }
        }

        public static string ActionOnFoundTreeItemView_Automatic_OnMouseEnter_BeiAktivierterOptionErscheintBeimFundEinesVirusBzwUnerwünschtenProgrammsKeinDialogInDemEineAktionAusgewähltWerdenKannDerSystemScannerReagiertNachDenVonIhnenInDiesemAbschnittVorgenommenenEinstellungen {
            get {
                return ResourceManager.GetString("ActionOnFoundTreeItemView_Automatic_OnMouseEnter_BeiAktivierterOptionErscheintBeimFundEinesVirusBzwUnerwünschtenProgrammsKeinDialogInDemEineAktionAusgewähltWerdenKannDerSystemscannerReagiertNachDenVonIhnenInDiesemAbschnittVorgenommenenEinstellungen", resourceCulture);
            }
        }

        public static string ActionOnFoundTreeItemView_Automatic_OnMouseEnter_BeiAktivierterOptionWerdenSieBeimFundEinesVirusBzwUnerwünschtenProgrammsNichtMehrBenachrichtigtDerEmailSchutzReagiertNachDenVonIhnenInDiesemAbschnittVorgenommenenEinstellungen {
            get {
                return ResourceManager.GetString("ActionOnFoundTreeItemView_Automatic_OnMouseEnter_BeiAktivierterOptionWerdenSieBeimFundEinesVirusBzwUnerwünschtenProgrammsNichtMehrBenachrichtigtDerEmailSchutzReagiertNachDenVonIhnenInDiesemAbschnittVorgenommenenEinstellungen", resourceCulture);
            }
        }

        public static string ActionOnFoundTreeItemView_Automatisch {
            get {
                return ResourceManager.GetString("ActionOnFoundTreeItemView_Automatisch", resourceCulture);
            }
        }

        public static string ActionOnFoundTreeItemView_Automatisch_Duplicate_1_ {
            get {
                return ResourceManager.GetString("ActionOnFoundTreeItemView_Automatisch_Duplicate_1_", resourceCulture);
            }
        }

        public static string ActionOnFoundTreeItemView_Automatisch_Duplicate_1__Duplicate_1_ {
            get {
                return ResourceManager.GetString("ActionOnFoundTreeItemView_Automatisch_Duplicate_1__Duplicate_1_", resourceCulture);
            }
        }

        public static string ActionOnFoundTreeItemView_BetroffeneAnhänge {
            get {
                return ResourceManager.GetString("ActionOnFoundTreeItemView_BetroffeneAnhänge", resourceCulture);
            }
        }

        public static string ActionOnFoundTreeItemView_BetroffeneEmails {
            get {
                return ResourceManager.GetString("ActionOnFoundTreeItemView_BetroffeneEmails", resourceCulture);
            }
        }

        public static string ActionOnFoundTreeItemView_CopyFileToQuarantine_OnMouseEnter_BeiAktivierterOptionErstelltDerSystemScannerEineSicherheitskopieBackupVorDerDurchführungDerGewünschtenPrimärenBzwSekundärenAktion {
            get {
                return ResourceManager.GetString("ActionOnFoundTreeItemView_CopyFileToQuarantine_OnMouseEnter_BeiAktivierterOptionErstelltDerSystemscannerEineSicherheitskopieBackupVorDerDurchführungDerGewünschtenPrimärenBzwSekundärenAktionDateiVorAktionInQuarantäneKopieren", resourceCulture);
            }
        }

        public static string ActionOnFoundTreeItemView_DateiVorAktionInQuarantäneKopieren {
            get {
                return ResourceManager.GetString("ActionOnFoundTreeItemView_DateiVorAktionInQuarantäneKopieren", resourceCulture);
            }
        }

        public static string ActionOnFoundTreeItemView_FortschrittsbalkenAnzeigen {
            get {
                return ResourceManager.GetString("ActionOnFoundTreeItemView_FortschrittsbalkenAnzeigen", resourceCulture);
            }
        }

        public static string ActionOnFoundTreeItemView_Interactive_OnMouseEnter_BeiAktivierterOptionErscheintBeimFundEinesVirusBzwUnerwünschtenProgrammsInEinerEmailOderEinemAnhangEinDialogfensterInDemSieAuswählenKönnenWasMitDerBetroffenenEmailBzwDemAnhangGeschehenSollDieseOptionIstStandardmäßigAktiviert {
            get {
                return ResourceManager.GetString("ActionOnFoundTreeItemView_Interactive_OnMouseEnter_BeiAktivierterOptionErscheintBeimFundEinesVirusBzwUnerwünschtenProgrammsInEinerEmailOderEinemAnhangEinDialogfensterInDemSieAuswählenKönnenWasMitDerBetroffenenEmailBzwDemAnhangGeschehenSollDieseOptionIstStandardmäßigAktiviert", resourceCulture);
            }
        }

        public static string ActionOnFoundTreeItemView_Interactive_OnMouseEnter_BeiAktivierterOptionErscheintWährendDerDirektsucheBeiEinemFundEinesVirusBzwUnerwünschtenProgrammsEinDialogfensterInDemSieAuswählenKönnenWasMitDerBetroffenenDateiWeiterGeschehenSollDieseEinstellungIstStandardmäßigAktiviert {
            get {
                return ResourceManager.GetString("ActionOnFoundTreeItemView_Interactive_OnMouseEnter_BeiAktivierterOptionErscheintWährendDerDirektsucheBeiEinemFundEinesVirusBzwUnerwünschtenProgrammsEinDialogfensterInDemSieAuswählenKönnenWasMitDerBetroffenenDateiWeiterGeschehenSollDieseEinstellungIstStandardmäßigAktiviert", resourceCulture);
            }
        }

        public static string ActionOnFoundTreeItemView_Interactive_OnMouseEnter_BeiAktivierterOptionWerdenFundeDerSucheDesSystemScannersInEinemDialogfensterGemeldetBeiDerSucheDesSystemScannersErhaltenSieBeimAbschlussDesSuchlaufsEineWarnmeldungMitEinerListeDerGefundenenBetroffenenDateienSieHabenDieMöglichkeitÜberDasKontextmenüEineAuszuführendeAktionFürDieEinzelnenBetroffenenDateienAuszuwählen {
            get {
                return ResourceManager.GetString("ActionOnFoundTreeItemView_Interactive_OnMouseEnter_BeiAktivierterOptionWerdenFundeDerSucheDesSystemscannersInEinemDialogfensterGemeldetBeiDerSucheDesSystemscannersErhaltenSieBeimAbschlussDesSuchlaufsEineWarnmeldungMitEinerListeDerGefundenenBetroffenenDateienSieHabenDieMöglichkeitÜberDasKontextmenüEineAuszuführendeAktionFürDieEinzelnenBetroffenenDateienAuszuwählen", resourceCulture);
            }
        }

        public static string ActionOnFoundTreeItemView_Interaktiv {
            get {
                return ResourceManager.GetString("ActionOnFoundTreeItemView_Interaktiv", resourceCulture);
            }
        }

        public static string ActionOnFoundTreeItemView_PrimäreAktion {
            get {
                return ResourceManager.GetString("ActionOnFoundTreeItemView_PrimäreAktion", resourceCulture);
            }
        }

        public static string ActionOnFoundTreeItemView_PrimaryAction_OnMouseEnter_PrimäreAktionIstDieAktionDieAusgeführtWirdWennDerSystemScannerEinenVirusBzwEinUnerwünschtesProgrammFindetIstDieOptionReparierenGewähltJedochEineReparaturDerBetroffenenDateiNichtMöglichWirdDieUnterSekundäreAkrtionGewählteAktionAusgeführt {
            get {
                return ResourceManager.GetString("ActionOnFoundTreeItemView_PrimaryAction_OnMouseEnter_PrimäreAktionIstDieAktionDieAusgeführtWirdWennDerSystemscannerEinenVirusBzwEinUnerwünschtesProgrammFindetIstDieOptionReparierenGewähltJedochEineReparaturDerBetroffenenDateiNichtMöglichWirdDieUnterSekundäreAktionGewählteAktionAusgeführt", resourceCulture);
            }
        }

        public static string ActionOnFoundTreeItemView_ProgressBar_OnMouseEnter_BeiAktivierterOptionBlendetDerEmailSchutzWährendDesDownloadsVonEmailsEineFortschrittsanzeigeEinEineAktivierungDieserOptionIstNurMöglichWennDieOptionInteraktivAusgewähltWurde {
            get {
                return ResourceManager.GetString("ActionOnFoundTreeItemView_ProgressBar_OnMouseEnter_BeiAktivierterOptionBlendetDerEmailSchutzWährendDesDownloadsVonEmailsEineFortschrittsanzeigeEinEineAktivierungDieserOptionIstNurMöglichWennDieOptionInteraktivAusgewähltWurde", resourceCulture);
            }
        }

        public static string ActionOnFoundTreeItemView_SecondaryOption_OnMouseEnter_DieOptionSekundäreAktionIstNurDannAuswählbarWennUnterPrimäreAktionDieEinstellungReparierenAusgewähltWurdeMittelsDieserOptionKannNunEntschiedenWerdenWasMitDerBetroffenenDateiGeschehenSollWennDieseNichtReparabelIst {
            get {
                return ResourceManager.GetString("ActionOnFoundTreeItemView_SecondaryOption_OnMouseEnter_DieOptionSekundäreAktionIstNurDannAuswählbarWennUnterPrimäreAktionDieEinstellungReparierenAusgewähltWurdeMittelsDieserOptionKannNunEntschiedenWerdenWasMitDerBetroffenenDateiGeschehenSollWennDieseNichtReparabelIst", resourceCulture);
            }
        }

        public static string ActionOnFoundTreeItemView_SekundäreAktion {
            get {
                return ResourceManager.GetString("ActionOnFoundTreeItemView_SekundäreAktion", resourceCulture);
            }
        }

        public static string ActiveDirectoryAccountTabView_Am {
            get {
                return ResourceManager.GetString("ActiveDirectoryAccountTabView_Am", resourceCulture);
            }
        }

        public static string ActiveDirectoryAccountTabView_AnmeldenAn {
            get {
                return ResourceManager.GetString("ActiveDirectoryAccountTabView_AnmeldenAn", resourceCulture);
            }
        }

        public static string ActiveDirectoryAccountTabView_Anmeldezeiten {
            get {
                return ResourceManager.GetString("ActiveDirectoryAccountTabView_Anmeldezeiten", resourceCulture);
            }
        }

        public static string ActiveDirectoryAccountTabView_Benutzeranmeldename {
            get {
                return ResourceManager.GetString("ActiveDirectoryAccountTabView_Benutzeranmeldename", resourceCulture);
            }
        }

        public static string ActiveDirectoryAccountTabView_BenutzeranmeldenamePräWindows2000 {
            get {
                return ResourceManager.GetString("ActiveDirectoryAccountTabView_BenutzeranmeldenamePräWindows2000", resourceCulture);
            }
        }

        public static string ActiveDirectoryAccountTabView_Kontooptionen {
            get {
                return ResourceManager.GetString("ActiveDirectoryAccountTabView_Kontooptionen", resourceCulture);
            }
        }

        public static string ActiveDirectoryAccountTabView_KontosperrungAufheben {
            get {
                return ResourceManager.GetString("ActiveDirectoryAccountTabView_KontosperrungAufheben", resourceCulture);
            }
        }

        public static string ActiveDirectoryAccountTabViewModel_Konto {
            get {
                return ResourceManager.GetString("ActiveDirectoryAccountTabViewModel_Konto", resourceCulture);
            }
        }

        public static string ActiveDirectoryAddUserViewModel_ActiveDirectoryAddUserViewModel_UserAnlegen {
            get {
                return ResourceManager.GetString("ActiveDirectoryAddUserViewModel_ActiveDirectoryAddUserViewModel_UserAnlegen", resourceCulture);
            }
        }

        public static string ActiveDirectoryBuiltDomainRootTreeItemViewModel_Columns_Abmelden_erzwingen {
            get {
                return ResourceManager.GetString("ActiveDirectoryBuiltDomainRootTreeItemViewModel_Columns_Abmelden_erzwingen", resourceCulture);
            }
        }

        public static string ActiveDirectoryBuiltDomainRootTreeItemViewModel_Columns_Instanztyp {
            get {
                return ResourceManager.GetString("ActiveDirectoryBuiltDomainRootTreeItemViewModel_Columns_Instanztyp", resourceCulture);
            }
        }

        public static string ActiveDirectoryBuiltDomainRootTreeItemViewModel_Columns_Max_Pwd_Alter {
            get {
                return ResourceManager.GetString("ActiveDirectoryBuiltDomainRootTreeItemViewModel_Columns_Max_Pwd_Alter", resourceCulture);
            }
        }

        public static string ActiveDirectoryBuiltDomainRootTreeItemViewModel_Columns_Min_Pwd_Alter {
            get {
                return ResourceManager.GetString("ActiveDirectoryBuiltDomainRootTreeItemViewModel_Columns_Min_Pwd_Alter", resourceCulture);
            }
        }

        public static string ActiveDirectoryBuiltDomainRootTreeItemViewModel_Columns_Min_Pwd_Länge {
            get {
                return ResourceManager.GetString("ActiveDirectoryBuiltDomainRootTreeItemViewModel_Columns_Min_Pwd_Länge", resourceCulture);
            }
        }

        public static string ActiveDirectoryBuiltDomainRootTreeItemViewModel_Columns_Nur_in_erweiterter_Ansicht_anzeigen {
            get {
                return ResourceManager.GetString("ActiveDirectoryBuiltDomainRootTreeItemViewModel_Columns_Nur_in_erweiterter_Ansicht_anzeigen", resourceCulture);
            }
        }

        public static string ActiveDirectoryBuiltDomainRootTreeItemViewModel_Columns_Objekt_Guid {
            get {
                return ResourceManager.GetString("ActiveDirectoryBuiltDomainRootTreeItemViewModel_Columns_Objekt_Guid", resourceCulture);
            }
        }

        public static string ActiveDirectoryBuiltDomainRootTreeItemViewModel_Columns_Objekt_Sid {
            get {
                return ResourceManager.GetString("ActiveDirectoryBuiltDomainRootTreeItemViewModel_Columns_Objekt_Sid", resourceCulture);
            }
        }

        public static string ActiveDirectoryBuiltDomainRootTreeItemViewModel_Columns_Objektkategorie {
            get {
                return ResourceManager.GetString("ActiveDirectoryBuiltDomainRootTreeItemViewModel_Columns_Objektkategorie", resourceCulture);
            }
        }

        public static string ActiveDirectoryBuiltDomainRootTreeItemViewModel_Columns_Objektklasse {
            get {
                return ResourceManager.GetString("ActiveDirectoryBuiltDomainRootTreeItemViewModel_Columns_Objektklasse", resourceCulture);
            }
        }

        public static string ActiveDirectoryBuiltDomainRootTreeItemViewModel_Columns_Pwd_Eigenschaften {
            get {
                return ResourceManager.GetString("ActiveDirectoryBuiltDomainRootTreeItemViewModel_Columns_Pwd_Eigenschaften", resourceCulture);
            }
        }

        public static string ActiveDirectoryBuiltDomainRootTreeItemViewModel_Columns_Sperrdauer {
            get {
                return ResourceManager.GetString("ActiveDirectoryBuiltDomainRootTreeItemViewModel_Columns_Sperrdauer", resourceCulture);
            }
        }

        public static string ActiveDirectoryBuiltDomainRootTreeItemViewModel_Columns_Sperrschwellenwert {
            get {
                return ResourceManager.GetString("ActiveDirectoryBuiltDomainRootTreeItemViewModel_Columns_Sperrschwellenwert", resourceCulture);
            }
        }

        public static string ActiveDirectoryBuiltDomainRootTreeItemViewModel_Columns_Systemflags {
            get {
                return ResourceManager.GetString("ActiveDirectoryBuiltDomainRootTreeItemViewModel_Columns_Systemflags", resourceCulture);
            }
        }

        public static string ActiveDirectoryBuiltDomainRootTreeItemViewModel_Columns_USN_Erstellt {
            get {
                return ResourceManager.GetString("ActiveDirectoryBuiltDomainRootTreeItemViewModel_Columns_USN_Erstellt", resourceCulture);
            }
        }

        public static string ActiveDirectoryBuiltDomainRootTreeItemViewModel_Columns_USN_Geändert {
            get {
                return ResourceManager.GetString("ActiveDirectoryBuiltDomainRootTreeItemViewModel_Columns_USN_Geändert", resourceCulture);
            }
        }

        public static string ActiveDirectoryBuiltDomainRootTreeItemViewModel_Columns_Wann_erstellt {
            get {
                return ResourceManager.GetString("ActiveDirectoryBuiltDomainRootTreeItemViewModel_Columns_Wann_erstellt", resourceCulture);
            }
        }

        public static string ActiveDirectoryBuiltDomainRootTreeItemViewModel_Columns_Wann_geändert {
            get {
                return ResourceManager.GetString("ActiveDirectoryBuiltDomainRootTreeItemViewModel_Columns_Wann_geändert", resourceCulture);
            }
        }

        public static string ActiveDirectoryBuiltDomainRootTreeItemViewModel_DeleteAllChildren_DatenLöschen {
            get {
                return ResourceManager.GetString("ActiveDirectoryBuiltDomainRootTreeItemViewModel_DeleteAllChildren_DatenLöschen", resourceCulture);
            }
        }

        public static string ActiveDirectoryBuiltDomainRootTreeItemViewModel_DeleteAllChildren_EsIstFolgenderFehlerBeimLöschenDerActiveDirectoryBuiltInDomainsAufgetreten {
            get {
                return ResourceManager.GetString("ActiveDirectoryBuiltDomainRootTreeItemViewModel_DeleteAllChildren_EsIstFolgenderFehlerBeimLöschenDerActiveDirectoryBuiltInDomainsAufgetreten", resourceCulture);
            }
        }

        public static string ActiveDirectoryBuiltDomainRootTreeItemViewModel_DeleteAllChildren_WollenSieWirklichAlleDatenUnwiederruflichLöschen {
            get {
                return ResourceManager.GetString("ActiveDirectoryBuiltDomainRootTreeItemViewModel_DeleteAllChildren_WollenSieWirklichAlleDatenUnwiederruflichLöschen", resourceCulture);
            }
        }

        public static string ActiveDirectoryBuiltDomainTreeItemViewModel_ActiveDirectoryBuiltDomainTreeItemViewModel_DomainLöschen {
            get {
                return ResourceManager.GetString("ActiveDirectoryBuiltDomainTreeItemViewModel_ActiveDirectoryBuiltDomainTreeItemViewModel_DomainLöschen", resourceCulture);
            }
        }

        public static string ActiveDirectoryBuiltDomainTreeItemViewModel_DeleteDomain_LöscheDomain {
            get {
                return ResourceManager.GetString("ActiveDirectoryBuiltDomainTreeItemViewModel_DeleteDomain_LöscheDomain", resourceCulture);
            }
        }

        public static string ActiveDirectoryBuiltDomainTreeItemViewModel_DeleteDomain_WollenSieDieseDomainWirklichUnwiederruflichLöschen {
            get {
                return ResourceManager.GetString("ActiveDirectoryBuiltDomainTreeItemViewModel_DeleteDomain_WollenSieDieseDomainWirklichUnwiederruflichLöschen", resourceCulture);
            }
        }

        public static string ActiveDirectoryComputerRootTreeItemViewModel_Columns_Account {
            get {
                return ResourceManager.GetString("ActiveDirectoryComputerRootTreeItemViewModel_Columns_Account", resourceCulture);
            }
        }

        public static string ActiveDirectoryComputerRootTreeItemViewModel_Columns_ActiveDirectoryName {
            get {
                return ResourceManager.GetString("ActiveDirectoryComputerRootTreeItemViewModel_Columns_ActiveDirectoryName", resourceCulture);
            }
        }

        public static string ActiveDirectoryComputerRootTreeItemViewModel_Columns_ActiveDirectoryServer {
            get {
                return ResourceManager.GetString("ActiveDirectoryComputerRootTreeItemViewModel_Columns_ActiveDirectoryServer", resourceCulture);
            }
        }

        public static string ActiveDirectoryComputerRootTreeItemViewModel_Columns_Beschreibung {
            get {
                return ResourceManager.GetString("ActiveDirectoryComputerRootTreeItemViewModel_Columns_Beschreibung", resourceCulture);
            }
        }

        public static string ActiveDirectoryComputerRootTreeItemViewModel_Columns_Betriebsystem {
            get {
                return ResourceManager.GetString("ActiveDirectoryComputerRootTreeItemViewModel_Columns_Betriebsystem", resourceCulture);
            }
        }

        public static string ActiveDirectoryComputerRootTreeItemViewModel_Columns_DNSHostname {
            get {
                return ResourceManager.GetString("ActiveDirectoryComputerRootTreeItemViewModel_Columns_DNSHostname", resourceCulture);
            }
        }

        public static string ActiveDirectoryComputerRootTreeItemViewModel_Columns_GruppenID {
            get {
                return ResourceManager.GetString("ActiveDirectoryComputerRootTreeItemViewModel_Columns_GruppenID", resourceCulture);
            }
        }

        public static string ActiveDirectoryComputerRootTreeItemViewModel_Columns_LetzterPasswortWechsel {
            get {
                return ResourceManager.GetString("ActiveDirectoryComputerRootTreeItemViewModel_Columns_LetzterPasswortWechsel", resourceCulture);
            }
        }

        public static string ActiveDirectoryComputerRootTreeItemViewModel_Columns_MitgliedVon {
            get {
                return ResourceManager.GetString("ActiveDirectoryComputerRootTreeItemViewModel_Columns_MitgliedVon", resourceCulture);
            }
        }

        public static string ActiveDirectoryComputerRootTreeItemViewModel_Columns_ObjectId {
            get {
                return ResourceManager.GetString("ActiveDirectoryComputerRootTreeItemViewModel_Columns_ObjectId", resourceCulture);
            }
        }

        public static string ActiveDirectoryComputerRootTreeItemViewModel_Columns_PolicyFlag {
            get {
                return ResourceManager.GetString("ActiveDirectoryComputerRootTreeItemViewModel_Columns_PolicyFlag", resourceCulture);
            }
        }

        public static string ActiveDirectoryComputerRootTreeItemViewModel_Columns_SAMName {
            get {
                return ResourceManager.GetString("ActiveDirectoryComputerRootTreeItemViewModel_Columns_SAMName", resourceCulture);
            }
        }

        public static string ActiveDirectoryComputerRootTreeItemViewModel_Columns_Servicepack {
            get {
                return ResourceManager.GetString("ActiveDirectoryComputerRootTreeItemViewModel_Columns_Servicepack", resourceCulture);
            }
        }

        public static string ActiveDirectoryComputerRootTreeItemViewModel_Columns_WannErstellt {
            get {
                return ResourceManager.GetString("ActiveDirectoryComputerRootTreeItemViewModel_Columns_WannErstellt", resourceCulture);
            }
        }

        public static string ActiveDirectoryComputerRootTreeItemViewModel_Columns_WannGeändert {
            get {
                return ResourceManager.GetString("ActiveDirectoryComputerRootTreeItemViewModel_Columns_WannGeändert", resourceCulture);
            }
        }

        public static string ActiveDirectoryComputerRootTreeItemViewModel_DeleteAllChildren_EsIstFolgenderFehlerBeimLöschenDerActiveDirectoryComputerAufgetreten {
            get {
                return ResourceManager.GetString("ActiveDirectoryComputerRootTreeItemViewModel_DeleteAllChildren_EsIstFolgenderFehlerBeimLöschenDerActiveDirectoryComputerAufgetreten", resourceCulture);
            }
        }

        public static string ActiveDirectoryComputerTreeItemViewModel_ActiveDirectoryComputerTreeItemViewModel_ComputerLöschen {
            get {
                return ResourceManager.GetString("ActiveDirectoryComputerTreeItemViewModel_ActiveDirectoryComputerTreeItemViewModel_ComputerLöschen", resourceCulture);
            }
        }

        public static string ActiveDirectoryComputerTreeItemViewModel_DeleteComputer_LöscheComputer {
            get {
                return ResourceManager.GetString("ActiveDirectoryComputerTreeItemViewModel_DeleteComputer_LöscheComputer", resourceCulture);
            }
        }

        public static string ActiveDirectoryComputerTreeItemViewModel_DeleteComputer_WollenSieDiesesComputerWirklichUnwiederruflichLöschen {
            get {
                return ResourceManager.GetString("ActiveDirectoryComputerTreeItemViewModel_DeleteComputer_WollenSieDiesesComputerWirklichUnwiederruflichLöschen", resourceCulture);
            }
        }

        public static string ActiveDirectoryContactsRootTreeItemViewModel_Columns_Anzeigename {
            get {
                return ResourceManager.GetString("ActiveDirectoryContactsRootTreeItemViewModel_Columns_Anzeigename", resourceCulture);
            }
        }

        public static string ActiveDirectoryContactsRootTreeItemViewModel_Columns_Objektkategorie {
            get {
                return ResourceManager.GetString("ActiveDirectoryContactsRootTreeItemViewModel_Columns_Objektkategorie", resourceCulture);
            }
        }

        public static string ActiveDirectoryContactsRootTreeItemViewModel_Columns_Objektklasse {
            get {
                return ResourceManager.GetString("ActiveDirectoryContactsRootTreeItemViewModel_Columns_Objektklasse", resourceCulture);
            }
        }

        public static string ActiveDirectoryContactsTreeItemViewModel_ActiveDirectoryContactsTreeItemViewModel_KontaktLöschen {
            get {
                return ResourceManager.GetString("ActiveDirectoryContactsTreeItemViewModel_ActiveDirectoryContactsTreeItemViewModel_KontaktLöschen", resourceCulture);
            }
        }

        public static string ActiveDirectoryContactsTreeItemViewModel_DeleteContact_KontaktLöschen {
            get {
                return ResourceManager.GetString("ActiveDirectoryContactsTreeItemViewModel_DeleteContact_KontaktLöschen", resourceCulture);
            }
        }

        public static string ActiveDirectoryContactsTreeItemViewModel_DeleteContact_WollenSieDiesenKontaktWirklichUnwiederruflichLöschen {
            get {
                return ResourceManager.GetString("ActiveDirectoryContactsTreeItemViewModel_DeleteContact_WollenSieDiesenKontaktWirklichUnwiederruflichLöschen", resourceCulture);
            }
        }

        public static string ActiveDirectoryFilterView_BasisDurchsuchtDasKompletteActiveDirectory {
            get {
                return ResourceManager.GetString("ActiveDirectoryFilterView_BasisDurchsuchtDasKompletteActiveDirectory", resourceCulture);
            }
        }

        public static string ActiveDirectoryFilterView_FilterDurchsuchtDieAusgewählteOrganisationseinheitUndDieUntergruppen {
            get {
                return ResourceManager.GetString("ActiveDirectoryFilterView_FilterDurchsuchtDieAusgewählteOrganisationseinheitUndDieUntergruppen", resourceCulture);
            }
        }

        public static string ActiveDirectoryFilterView_LadeOrganisationseinheiten {
            get {
                return ResourceManager.GetString("ActiveDirectoryFilterView_LadeOrganisationseinheiten", resourceCulture);
            }
        }

        public static string ActiveDirectoryFilterView_OrganisationseinheitenSuchen {
            get {
                return ResourceManager.GetString("ActiveDirectoryFilterView_OrganisationseinheitenSuchen", resourceCulture);
            }
        }

        public static string ActiveDirectoryFilterViewModel_ActiveDirectoryFilterViewModel_ActiveDirectoryFilter {
            get {
                return ResourceManager.GetString("ActiveDirectoryFilterViewModel_ActiveDirectoryFilterViewModel_ActiveDirectoryFilter", resourceCulture);
            }
        }

        public static string ActiveDirectoryGeneralTabView_Initialen {
            get {
                return ResourceManager.GetString("ActiveDirectoryGeneralTabView_Initialen", resourceCulture);
            }
        }

        public static string ActiveDirectoryGeneralTabView_Vorname {
            get {
                return ResourceManager.GetString("ActiveDirectoryGeneralTabView_Vorname", resourceCulture);
            }
        }
    }
}
