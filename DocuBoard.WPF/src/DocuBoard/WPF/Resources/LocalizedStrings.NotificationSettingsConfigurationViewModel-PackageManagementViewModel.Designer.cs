namespace DocuBoard.WPF.Resources {
    public partial class LocalizedStrings {
        
        public static string NotificationSettingsConfigurationViewModel_SaveNotification_BeimLöschenDerZusätzlichenMailEmpfängerIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_SaveNotification_BeimLöschenDerZ" +
                        "usätzlichenMailEmpfängerIstFolgenderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        
        public static string NotificationSettingsConfigurationViewModel_SaveNotification_BeimSpeichernDerHelpdeskeinstellungenIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_SaveNotification_BeimSpeichernDer" +
                        "Helpdeskeinstellungen_IstFolgenderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        
        public static string NotificationSettingsConfigurationViewModel_SaveNotification_BeimSpeichernDerMaileinstellungIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_SaveNotification_BeimSpeichernDer" +
                        "Maileinstellung_IstFolgenderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        
        public static string NotificationSettingsConfigurationViewModel_SaveNotification_BeimSpeichernDerMailEmpfängerIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_SaveNotification_BeimSpeichernDer" +
                        "MailEmpfänger_IstFolgenderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        
        public static string NotificationSettingsConfigurationViewModel_SaveNotification_BeimSpeichernDerVorlage1IstFolgenderFehlerAufgetreten02 {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_SaveNotification_BeimSpeichernDer" +
                        "Vorlage1_IstFolgenderFehlerAufgetreten02", resourceCulture);
            }
        }
        
        
        public static string NotificationSettingsConfigurationViewModel_SaveNotification_BeimSpeichernDerZusätzlichenBearbeiterIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_SaveNotification_BeimSpeichernDer" +
                        "ZusätzlichenBearbeiter_IstFolgenderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        
        public static string NotificationSettingsConfigurationViewModel_SaveNotification_DasSpeichernDerVorlage0WarErfolgreich {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_SaveNotification_DasSpeichernDer" +
                        "Vorlage0_WarErfolgreich", resourceCulture);
            }
        }
        
        
        public static string NotificationSettingsConfigurationViewModel_SaveNotification_FürDieVorlage0IstKeineEinstellungGetroffenWorden {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_SaveNotification_FürDieVorlage0Is" +
                        "tKeineEinstellungGetroffenWorden", resourceCulture);
            }
        }
        
        
        public static string NotificationSettingsConfigurationViewModel_SaveNotification_MöchtenSieDieNeueStardardvorlageGlobalZuweisen0DiesÜberschreibtImBaumUnterGlobaleEinstellungenAlleDortigenZuweisung {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_SaveNotification_MöchtenSieDieNe" +
                        "ueStardardvorlageGlobalZuweisen0_DiesÜberschreibtImBaumUnterGlobaleEinstellunge" +
                        "nAlleDortigenZuweisung", resourceCulture);
            }
        }
        
        
        public static string NotificationSettingsConfigurationViewModel_SaveNotification_StandardvorlageGlobalZuweisen {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_SaveNotification_StandardvorlageG" +
                        "lobalZuweisen", resourceCulture);
            }
        }

        public static string NotificationSettingsConfigurationViewModel_SetNotificationAsDefault_BeimSpeichernDerAltenStandardvorlageIstEinFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_SetNotificationAsDefault_BeimSpeic" +
                        "hernDerAltenStandardvorlage_IstEinFehlerAufgetreten01", resourceCulture);
            }
        }
        
        
        public static string NotificationSettingsConfigurationViewModel_SetNotificationAsDefault_BeimSpeichernDerNeuenStandardvorlageIstEinFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_SetNotificationAsDefault_BeimSpeic" +
                        "hernDerNeuenStandardvorlage_IstEinFehlerAufgetreten01", resourceCulture);
            }
        }
        
        
        public static string NotificationSettingsConfigurationViewModel_SetNotificationAsDefault_DieVorlageWurdeErfolgreichAlsStandardGesetzt {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_SetNotificationAsDefault_DieVorlag" +
                        "eWurdeErfolgreichAlsStandardGesetzt", resourceCulture);
            }
        }
        
        
        public static string NotificationSettingsConfigurationViewModel_SetNotificationAsDefault_FehlerBeimSpeichernDerAltenStandardvorlage {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_SetNotificationAsDefault_Fehlerbei" +
                        "mSpeichernDerAltenStandardvorlage", resourceCulture);
            }
        }
        
        
        public static string NotificationSettingsConfigurationViewModel_SetNotificationAsDefault_FehlerBeimSpeichernDerNeuenStandardvorlage {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_SetNotificationAsDefault_Fehlerbei" +
                        "mSpeichernDerNeuenStandardvorlage", resourceCulture);
            }
        }
        
        
        public static string NotificationSettingsConfigurationViewModel_SetNotificationAsDefault_VorlageAlsStandardSetzenErfolgreich {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_SetNotificationAsDefault_VorlageAl" +
                        "sStandardSetzenErfolgreich", resourceCulture);
            }
        }
        
        
        public static string NotificationSettingsView_Aktualisieren {
            get {
                return ResourceManager.GetString("NotificationSettingsView_Aktualisieren", resourceCulture);
            }
        }
        
        
        public static string NotificationSettingsView_Konfiguration {
            get {
                return ResourceManager.GetString("NotificationSettingsView_Konfiguration", resourceCulture);
            }
        }
        
        
        public static string NotificationSettingsView_Zuweisung {
            get {
                return ResourceManager.GetString("NotificationSettingsView_Zuweisung", resourceCulture);
            }
        }
        
        
        public static string NotInstalled {
            get {
                return ResourceManager.GetString("NotInstalled", resourceCulture);
            }
        }
        
        
        public static string NotInstalledUpdated {
            get {
                return ResourceManager.GetString("NotInstalledUpdated", resourceCulture);
            }
        }
        
        
        public static string Notiz {
            get {
                return ResourceManager.GetString("Notiz", resourceCulture);
            }
        }
        
        
        public static string Nummer {
            get {
                return ResourceManager.GetString("Nummer", resourceCulture);
            }
        }
        
        
        public static string Nur_mit_c_entron_verknüpfte_Benutzer {
            get {
                return ResourceManager.GetString("Nur_mit_c_entron_verknüpfte_Benutzer", resourceCulture);
            }
        }
        
        
        public static string Nur_nach_Updates_pruefen_die_durch_eine_Richtlinie_erlaubt_sind {
            get {
                return ResourceManager.GetString("Nur_nach_Updates_pruefen_die_durch_eine_Richtlinie_erlaubt_sind", resourceCulture);
            }
        }
        
        
        public static string NurKonfigurationsdatei {
            get {
                return ResourceManager.GetString("NurKonfigurationsdatei", resourceCulture);
            }
        }
        
        
        public static string ObjectId {
            get {
                return ResourceManager.GetString("ObjectId", resourceCulture);
            }
        }
        
        
        public static string ObjekttypenImportieren {
            get {
                return ResourceManager.GetString("ObjekttypenImportieren", resourceCulture);
            }
        }
        
        
        public static string OfflineDateienIgnorieren {
            get {
                return ResourceManager.GetString("OfflineDateienIgnorieren", resourceCulture);
            }
        }
        
        
        public static string OhneDaten {
            get {
                return ResourceManager.GetString("OhneDaten", resourceCulture);
            }
        }
        
        
        public static string OidValidator_IsValidSnmpOid_Bei_OID__die_mit_0_oder_1_beginnen__muss_die_zweite_Komponente_zwischen_0_und_39_liegen_ {
            get {
                return ResourceManager.GetString("OidValidator_IsValidSnmpOid_Bei_OID__die_mit_0_oder_1_beginnen__muss_die_zw" +
                        "eite_Komponente_zwischen_0_und_39_liegen_", resourceCulture);
            }
        }
        
        
        public static string OidValidator_IsValidSnmpOid_Bei_OID__die_mit_2_beginnen__muss_die_zweite_Komponente_nicht_negativ_sein_ {
            get {
                return ResourceManager.GetString("OidValidator_IsValidSnmpOid_Bei_OID__die_mit_2_beginnen__muss_die_zweite_Ko" +
                        "mponente_nicht_negativ_sein_", resourceCulture);
            }
        }
        
        
        public static string OidValidator_IsValidSnmpOid_Das_OID_Format_ist_falsch__Es_sollte_eine_Folge_von_ganzen_Zahlen_sein__die_durch_Punkte_getrennt_sind_ {
            get {
                return ResourceManager.GetString("OidValidator_IsValidSnmpOid_Das_OID_Format_ist_falsch__Es_sollte_eine_Folge" +
                        "_von_ganzen_Zahlen_sein__die_durch_Punkte_getrennt_sind_", resourceCulture);
            }
        }
        
        
        public static string OidValidator_IsValidSnmpOid_Die_erste_Zahl_der_OID_muss_1_sein_ {
            get {
                return ResourceManager.GetString("OidValidator_IsValidSnmpOid_Die_erste_Zahl_der_OID_muss_1_sein_", resourceCulture);
            }
        }
        
        
        public static string OidValidator_IsValidSnmpOid_Die_OID_beginnt_nicht_mit_einem_gültigen_SNMPv1_Präfix__z__B__1_3_6_1_2_1__1_3_6_1_4_1__1_3_6_1_1__1_3_6_1_3__1_3_6_1_5__1_3_6_1_6__ {
            get {
                return ResourceManager.GetString("OidValidator_IsValidSnmpOid_Die_OID_beginnt_nicht_mit_einem_gültigen_SNMPv1" +
                        "_Präfix__z__B__1_3_6_1_2_1__1_3_6_1_4_1__1_3_6_1_1__1_3_6_1_3__1_3_6_1_5__1_3_6" +
                        "_1_6__", resourceCulture);
            }
        }
        
        
        public static string OidValidator_IsValidSnmpOid_OID_ist_leer_oder_null_ {
            get {
                return ResourceManager.GetString("OidValidator_IsValidSnmpOid_OID_ist_leer_oder_null_", resourceCulture);
            }
        }
        
        
        public static string OidValidator_IsValidSnmpOid_OID_Komponenten_müssen_Ganzzahlen_sein_ {
            get {
                return ResourceManager.GetString("OidValidator_IsValidSnmpOid_OID_Komponenten_müssen_Ganzzahlen_sein_", resourceCulture);
            }
        }
        
        
        public static string OidValidator_IsValidSnmpOid_OID_muss_aus_mindestens_zwei_Komponenten_bestehen_ {
            get {
                return ResourceManager.GetString("OidValidator_IsValidSnmpOid_OID_muss_aus_mindestens_zwei_Komponenten_bestehe" +
                        "n_", resourceCulture);
            }
        }
        
        
        public static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        
        public static string OncePerDayToTextConverter_Convert_ImZeitraumVon {
            get {
                return ResourceManager.GetString("OncePerDayToTextConverter_Convert_ImZeitraumVon", resourceCulture);
            }
        }
        
        
        public static string OncePerDayToTextConverter_Convert_Um {
            get {
                return ResourceManager.GetString("OncePerDayToTextConverter_Convert_Um", resourceCulture);
            }
        }
        
        
        public static string OnlyKeep {
            get {
                return ResourceManager.GetString("OnlyKeep", resourceCulture);
            }
        }
        
        
        public static string OpenSoftwareAgreement {
            get {
                return ResourceManager.GetString("OpenSoftwareAgreement", resourceCulture);
            }
        }
        
        
        public static string OpenVersionReadOnly {
            get {
                return ResourceManager.GetString("OpenVersionReadOnly", resourceCulture);
            }
        }
        
        
        public static string OperatingSystemTreeItemViewModel_Lizenztyp {
            get {
                return ResourceManager.GetString("OperatingSystemTreeItemViewModel_Lizenztyp", resourceCulture);
            }
        }
        
        
        public static string OperatingSystemTreeItemViewModel_Updatestand {
            get {
                return ResourceManager.GetString("OperatingSystemTreeItemViewModel_Updatestand", resourceCulture);
            }
        }
        
        
        public static string OptimierterSuchlauf {
            get {
                return ResourceManager.GetString("OptimierterSuchlauf", resourceCulture);
            }
        }
        
        
        public static string OrgUnitListViewModel_OnInitialize_Organisation {
            get {
                return ResourceManager.GetString("OrgUnitListViewModel_OnInitialize_Organisation", resourceCulture);
            }
        }
        
        
        public static string OrgUnitsRootTreeItemViewModel_NeueOrganisationeinheit {
            get {
                return ResourceManager.GetString("OrgUnitsRootTreeItemViewModel_NeueOrganisationeinheit", resourceCulture);
            }
        }
        
        
        public static string OrgUnitTreeItemViewModel_DeleteOrgUnit_OrganisationseinheitWirklichLöschen {
            get {
                return ResourceManager.GetString("OrgUnitTreeItemViewModel_DeleteOrgUnit_OrganisationseinheitWirklichLöschen", resourceCulture);
            }
        }
        
        
        public static string OrgUnitTreeItemViewModel_GarantieEnde {
            get {
                return ResourceManager.GetString("OrgUnitTreeItemViewModel_GarantieEnde", resourceCulture);
            }
        }
        
        
        public static string OrgUnitTreeItemViewModel_InvenigateCrawlerVersion {
            get {
                return ResourceManager.GetString("OrgUnitTreeItemViewModel_InvenigateCrawlerVersion", resourceCulture);
            }
        }
        
        
        public static string OrgUnitTreeItemViewModel_Langbezeichnung {
            get {
                return ResourceManager.GetString("OrgUnitTreeItemViewModel_Langbezeichnung", resourceCulture);
            }
        }
        
        
        public static string OrgUnitTreeItemViewModel_OrgUnitTreeItemViewModel_OrganisationseinheitBearbeiten {
            get {
                return ResourceManager.GetString("OrgUnitTreeItemViewModel_OrgUnitTreeItemViewModel_OrganisationseinheitBearbe" +
                        "iten", resourceCulture);
            }
        }
        
        
        public static string OrgUnitTreeItemViewModel_OrgUnitTreeItemViewModel_OrganisationseinheitLöschen {
            get {
                return ResourceManager.GetString("OrgUnitTreeItemViewModel_OrgUnitTreeItemViewModel_OrganisationseinheitLösche" +
                        "n", resourceCulture);
            }
        }
        
        
        public static string OtherActionsTreeItemView_Default_OnMouseEnter_DieSchaltflächeFügtEinenVordefiniertenStandardtextInDasEditierfeldEin {
            get {
                return ResourceManager.GetString("OtherActionsTreeItemView_Default_OnMouseEnter_DieSchaltflächeFügtEinenVorde" +
                        "finiertenStandardtextInDasEditierfeldEin", resourceCulture);
            }
        }
        
        
        public static string OtherActionsTreeItemView_Ereignisprotokoll {
            get {
                return ResourceManager.GetString("OtherActionsTreeItemView_Ereignisprotokoll", resourceCulture);
            }
        }
        
        
        public static string OtherActionsTreeItemView_EreignisprotokollVerwenden {
            get {
                return ResourceManager.GetString("OtherActionsTreeItemView_EreignisprotokollVerwenden", resourceCulture);
            }
        }
        
        
        public static string OtherActionsTreeItemView_StandardtextFürGelöschteUndVerschobeneAnlagen {
            get {
                return ResourceManager.GetString("OtherActionsTreeItemView_StandardtextFürGelöschteUndVerschobeneAnlagen", resourceCulture);
            }
        }
        
        
        public static string OtherActionsTreeItemView_StandardtextFürGelöschteUndVerschobeneEmails {
            get {
                return ResourceManager.GetString("OtherActionsTreeItemView_StandardtextFürGelöschteUndVerschobeneEmails", resourceCulture);
            }
        }
        
        
        public static string OtherActionsTreeItemView_TextDelMoveAttachment_OnMouseEnter_DerTextInDiesemFeldWirdAnstelleDerBetroffenenAnlageAlsNachrichtInDieEmailEingefügt {
            get {
                return ResourceManager.GetString("OtherActionsTreeItemView_TextDelMoveAttachment_OnMouseEnter_DerTextInDiesemF" +
                        "eldWirdAnstelleDerBetroffenenAnlageAlsNachrichtInDieEmailEingefügt", resourceCulture);
            }
        }
        
        
        public static string OtherActionsTreeItemView_TextDelMovedEmails_OnMouseEnter_DerTextInDiesemFeldWirdAnstelleDerBetroffenenEmailAlsNachrichtInDieEmailEingefügt {
            get {
                return ResourceManager.GetString("OtherActionsTreeItemView_TextDelMovedEmails_OnMouseEnter_DerTextInDiesemFeld" +
                        "WirdAnstelleDerBetroffenenEmailAlsNachrichtInDieEmailEingefügt", resourceCulture);
            }
        }
        
        
        public static string OtherActionsTreeItemView_UseEventlog_OnMouseEnter_BeiAktivierterOptionWirdBeiJedemFundEinEintragInDasWindowsEreignisprotokollGeschriebenDieEreignisseKönnenInDerWindowsEreignisanzeigeAufgerufenWerdenDieseEinstellungIstStandardmäßigAktiviert {
            get {
                return ResourceManager.GetString("OtherActionsTreeItemView_UseEventlog_OnMouseEnter_BeiAktivierterOptionWirdB" +
                        "eiJedemFundEinEintragInDasWindowsEreignisprotokollGeschriebenDieEreignisseKöne" +
                        "nInDerWindowsEreignisanzeigeAufgerufenWerdenDieseEinstellungIstStandardmäßigAk" +
                        "tiviert", resourceCulture);
            }
        }

        public static string OtherActionsTreeItemViewModel_WeitereAktionen {
            get {
                return ResourceManager.GetString("OtherActionsTreeItemViewModel_WeitereAktionen", resourceCulture);
            }
        }
        
        
        public static string OtherSettingspage_OtherSettingspage_SONSTIGES {
            get {
                return ResourceManager.GetString("OtherSettingspage_OtherSettingspage_SONSTIGES", resourceCulture);
            }
        }
        
        
        public static string OuDisplayTextConverter_GetAdText_ADOrganisationseinheit {
            get {
                return ResourceManager.GetString("OuDisplayTextConverter_GetAdText_ADOrganisationseinheit", resourceCulture);
            }
        }
        
        
        public static string OuDisplayTextConverter_GetCustomText_BrimevanOrganisationseinheit {
            get {
                return ResourceManager.GetString("OuDisplayTextConverter_GetCustomText_BrimevanOrganisationseinheit", resourceCulture);
            }
        }
        
        
        public static string OutdatedDevicesView_LetzterLogin {
            get {
                return ResourceManager.GetString("OutdatedDevicesView_LetzterLogin", resourceCulture);
            }
        }
        
        
        public static string OutdatedDevicesViewModel_SetVisibility_VeralteteComputer {
            get {
                return ResourceManager.GetString("OutdatedDevicesViewModel_SetVisibility_VeralteteComputer", resourceCulture);
            }
        }
        
        
        public static string OutdatedDevicesViewModel_SetVisibility_VeralteteUser {
            get {
                return ResourceManager.GetString("OutdatedDevicesViewModel_SetVisibility_VeralteteUser", resourceCulture);
            }
        }
        
        
        public static string OutlookActiveDescription {
            get {
                return ResourceManager.GetString("OutlookActiveDescription", resourceCulture);
            }
        }
        
        
        public static string OwnCustomerSelectionView_SieBenutzenDieBrimeVanAlsUpdateModulFürDieBradeFenBitteWählenSieHierfürIhrUnternehmenAlsKundenAus {
            get {
                return ResourceManager.GetString("OwnCustomerSelectionView_SieBenutzenDieBrimeVanAlsUpdateModulFürDieBradeFen" +
                        "BitteWählenSieHierfürIhrUnternehmenAlsKundenAus", resourceCulture);
            }
        }
        
        
        public static string OwnCustomerSelectionViewModel_Initialize_BeimLadenDerKundenIstEinFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("OwnCustomerSelectionViewModel_Initialize_BeimLadenDerKundenIstEinFehlerAufge" +
                        "treten01", resourceCulture);
            }
        }
        
        
        public static string OwnCustomerSelectionViewModel_OwnCustomerSelectionViewModel_EigenenKundenDefinieren {
            get {
                return ResourceManager.GetString("OwnCustomerSelectionViewModel_OwnCustomerSelectionViewModel_EigenenKundenDef" +
                        "inieren", resourceCulture);
            }
        }
        
        
        public static string OwnPackageCopyFileStepView_Bedingungen {
            get {
                return ResourceManager.GetString("OwnPackageCopyFileStepView_Bedingungen", resourceCulture);
            }
        }
        
        
        public static string OwnPackageCopyFileStepView_DateiPfad {
            get {
                return ResourceManager.GetString("OwnPackageCopyFileStepView_DateiPfad", resourceCulture);
            }
        }
        
        
        public static string OwnPackageCopyFileStepView_EinzelneDatei {
            get {
                return ResourceManager.GetString("OwnPackageCopyFileStepView_EinzelneDatei", resourceCulture);
            }
        }
        
        
        public static string OwnPackageCopyFileStepView_FehlerWährendDemÜberschreibenIgnorieren {
            get {
                return ResourceManager.GetString("OwnPackageCopyFileStepView_FehlerWährendDemÜberschreibenIgnorieren", resourceCulture);
            }
        }
        
        
        public static string OwnPackageCopyFileStepView_GanzerOrdner {
            get {
                return ResourceManager.GetString("OwnPackageCopyFileStepView_GanzerOrdner", resourceCulture);
            }
        }
        
        
        public static string OwnPackageCopyFileStepView_OrdnerPfad {
            get {
                return ResourceManager.GetString("OwnPackageCopyFileStepView_OrdnerPfad", resourceCulture);
            }
        }
        
        
        public static string OwnPackageCopyFileStepView_Schrittname {
            get {
                return ResourceManager.GetString("OwnPackageCopyFileStepView_Schrittname", resourceCulture);
            }
        }
        
        
        public static string OwnPackageCopyFileStepView_VorhandeneDateienÜberschreiben {
            get {
                return ResourceManager.GetString("OwnPackageCopyFileStepView_VorhandeneDateienÜberschreiben", resourceCulture);
            }
        }
        
        
        public static string OwnPackageCopyFileStepView_ZielPfad {
            get {
                return ResourceManager.GetString("OwnPackageCopyFileStepView_ZielPfad", resourceCulture);
            }
        }
        
        
        public static string OwnPackageCreatorView_DateienKopieren {
            get {
                return ResourceManager.GetString("OwnPackageCreatorView_DateienKopieren", resourceCulture);
            }
        }
        
        
        public static string OwnPackageCreatorView_EigenePaketeErstellenUndSpeichernStehtNurBrimeVanProBenutzernAbDemKommendenReleaseZurVerfügung {
            get {
                return ResourceManager.GetString("OwnPackageCreatorView_EigenePaketeErstellenUndSpeichernStehtNurBrimeVanPr" +
                        "oBenutzernAbDemKommendenReleaseZurVerfügung", resourceCulture);
            }
        }
        
        
        public static string OwnPackageCreatorView_EigenePaketeManager {
            get {
                return ResourceManager.GetString("OwnPackageCreatorView_EigenePaketeManager", resourceCulture);
            }
        }
        
        
        public static string OwnPackageCreatorView_Hoch {
            get {
                return ResourceManager.GetString("OwnPackageCreatorView_Hoch", resourceCulture);
            }
        }
        
        
        public static string OwnPackageCreatorView_PaketEigenschaften {
            get {
                return ResourceManager.GetString("OwnPackageCreatorView_PaketEigenschaften", resourceCulture);
            }
        }
        
        
        public static string OwnPackageCreatorView_Runter {
            get {
                return ResourceManager.GetString("OwnPackageCreatorView_Runter", resourceCulture);
            }
        }
        
        
        public static string OwnPackageCreatorViewModel_NeuesPaket {
            get {
                return ResourceManager.GetString("OwnPackageCreatorViewModel_NeuesPaket", resourceCulture);
            }
        }
        
        
        public static string OwnPackageCreatorViewModel_SavePackageVersion_ {
            get {
                return ResourceManager.GetString("OwnPackageCreatorViewModel_SavePackageVersion_", resourceCulture);
            }
        }
        
        
        public static string OwnPackageCreatorViewModel_SavePackageVersion__Duplicate_1_ {
            get {
                return ResourceManager.GetString("OwnPackageCreatorViewModel_SavePackageVersion__Duplicate_1_", resourceCulture);
            }
        }
        
        
        public static string OwnPackageCreatorViewModel_SavePackageVersion_In_Zwischenablage_kopieren {
            get {
                return ResourceManager.GetString("OwnPackageCreatorViewModel_SavePackageVersion_In_Zwischenablage_kopieren", resourceCulture);
            }
        }
        
        
        public static string OwnPackageCreatorViewModel_SavePackageVersion_In_Zwischenablage_kopieren_Duplicate_1_ {
            get {
                return ResourceManager.GetString("OwnPackageCreatorViewModel_SavePackageVersion_In_Zwischenablage_kopieren_Du" +
                        "plicate_1_", resourceCulture);
            }
        }
        
        
        public static string OwnPackageCreatorViewModel_SavePackageVersion_Paket_erstellt {
            get {
                return ResourceManager.GetString("OwnPackageCreatorViewModel_SavePackageVersion_Paket_erstellt", resourceCulture);
            }
        }
        
        
        public static string OwnPackageCreatorViewModel_SavePackageVersion_Paket_erstellt_Duplicate_1_ {
            get {
                return ResourceManager.GetString("OwnPackageCreatorViewModel_SavePackageVersion_Paket_erstellt_Duplicate_1_", resourceCulture);
            }
        }
        
        
        public static string OwnPackageCreatorViewModel_SavePackageVersion_Passwort_für_den_Import_des_Pakets_wurde_in_die_Zwischenablage_eingefügt_ {
            get {
                return ResourceManager.GetString("OwnPackageCreatorViewModel_SavePackageVersion_Passwort_für_den_Import_des_Pa" +
                        "kets_wurde_in_die_Zwischenablage_eingefügt_", resourceCulture);
            }
        }
        
        
        public static string OwnPackageCreatorViewModel_SavePackageVersion_Passwort_für_den_Import_des_Pakets_wurde_in_die_Zwischenablage_eingefügt__Duplicate_1_ {
            get {
                return ResourceManager.GetString("OwnPackageCreatorViewModel_SavePackageVersion_Passwort_für_den_Import_des_Pa" +
                        "kets_wurde_in_die_Zwischenablage_eingefügt__Duplicate_1_", resourceCulture);
            }
        }
        
        
        public static string OwnPackageCreatorViewModel_SavePackageVersion_Verzeichnis_für_den_Export_auswählen {
            get {
                return ResourceManager.GetString("OwnPackageCreatorViewModel_SavePackageVersion_Verzeichnis_für_den_Export_au" +
                        "swählen", resourceCulture);
            }
        }
        
        
        public static string OwnPackageCreatorViewModel_SavePackageVersion_Verzeichnis_für_den_Export_auswählen_Duplicate_1_ {
            get {
                return ResourceManager.GetString("OwnPackageCreatorViewModel_SavePackageVersion_Verzeichnis_für_den_Export_au" +
                        "swählen_Duplicate_1_", resourceCulture);
            }
        }
        
        
        public static string OwnPackageInstallStepView_DateiEntfernen {
            get {
                return ResourceManager.GetString("OwnPackageInstallStepView_DateiEntfernen", resourceCulture);
            }
        }
        
        
        public static string OwnPackageInstallStepView_DateiHinzufügen {
            get {
                return ResourceManager.GetString("OwnPackageInstallStepView_DateiHinzufügen", resourceCulture);
            }
        }
        
        
        public static string OwnPackageInstallStepView_Dateiname {
            get {
                return ResourceManager.GetString("OwnPackageInstallStepView_Dateiname", resourceCulture);
            }
        }
        
        
        public static string OwnPackageInstallStepView_Deinstallieren {
            get {
                return ResourceManager.GetString("OwnPackageInstallStepView_Deinstallieren", resourceCulture);
            }
        }
        
        
        public static string OwnPackageInstallStepView_Hinweis {
            get {
                return ResourceManager.GetString("OwnPackageInstallStepView_Hinweis", resourceCulture);
            }
        }
        
        
        public static string OwnPackageInstallStepView_Installation {
            get {
                return ResourceManager.GetString("OwnPackageInstallStepView_Installation", resourceCulture);
            }
        }
        
        
        public static string OwnPackageInstallStepView_InstallationsDatei {
            get {
                return ResourceManager.GetString("OwnPackageInstallStepView_InstallationsDatei", resourceCulture);
            }
        }
        
        
        public static string OwnPackageInstallStepView_Installieren {
            get {
                return ResourceManager.GetString("OwnPackageInstallStepView_Installieren", resourceCulture);
            }
        }
        
        
        public static string OwnPackageInstallStepView_MSIOperationen {
            get {
                return ResourceManager.GetString("OwnPackageInstallStepView_MSIOperationen", resourceCulture);
            }
        }
        
        
        public static string OwnPackageInstallStepView_Parameter {
            get {
                return ResourceManager.GetString("OwnPackageInstallStepView_Parameter", resourceCulture);
            }
        }
        
        
        public static string OwnPackageInstallStepView_PSSkript {
            get {
                return ResourceManager.GetString("OwnPackageInstallStepView_PSSkript", resourceCulture);
            }
        }
        
        
        public static string OwnPackageInstallStepView_Reparieren {
            get {
                return ResourceManager.GetString("OwnPackageInstallStepView_Reparieren", resourceCulture);
            }
        }
        
        
        public static string OwnPackageInstallStepView_SilentInstallation {
            get {
                return ResourceManager.GetString("OwnPackageInstallStepView_SilentInstallation", resourceCulture);
            }
        }
        
        
        public static string OwnPackageInstallStepView_SuccessCodes {
            get {
                return ResourceManager.GetString("OwnPackageInstallStepView_SuccessCodes", resourceCulture);
            }
        }
        
        
        public static string OwnPackageInstallStepView_VergewissernSieSichDassSieDieEigenschaftFürSilentInstallationAngehaktHabenSonstWirdDieInstallationImVordergrundInstalliert {
            get {
                return ResourceManager.GetString("OwnPackageInstallStepView_VergewissernSieSichDassSieDieEigenschaftFürSilent" +
                        "InstallationAngehaktHabenSonstWirdDieInstallationImVordergrundInstalliert", resourceCulture);
            }
        }
        
        
        public static string OwnPackageInstallStepView_ZusätzlicheDateien {
            get {
                return ResourceManager.GetString("OwnPackageInstallStepView_ZusätzlicheDateien", resourceCulture);
            }
        }
        
        
        public static string OwnPackageManagmentViewModel_DoDeletePackageCommand_Wollen_Sie_das_Paket_wirklich_löschen_ {
            get {
                return ResourceManager.GetString("OwnPackageManagmentViewModel_DoDeletePackageCommand_Wollen_Sie_das_Paket_wir" +
                        "klich_löschen_", resourceCulture);
            }
        }
        
        
        public static string OwnPackageManagmentViewModel_DoDeletePackageCommand_Wollen_Sie_das_Paket_wirklich_löschen__Duplicate_1_ {
            get {
                return ResourceManager.GetString("OwnPackageManagmentViewModel_DoDeletePackageCommand_Wollen_Sie_das_Paket_wir" +
                        "klich_löschen__Duplicate_1_", resourceCulture);
            }
        }
        
        
        public static string OwnPackageManagmentViewModel_DoDeleteVersionCommand_Wollen_Sie_die_Version_wirklich_löschen_ {
            get {
                return ResourceManager.GetString("OwnPackageManagmentViewModel_DoDeleteVersionCommand_Wollen_Sie_die_Version_w" +
                        "irklich_löschen_", resourceCulture);
            }
        }
        
        
        public static string OwnPackageManagmentViewModel_DoDeleteVersionCommand_Wollen_Sie_die_Version_wirklich_löschen__Duplicate_1_ {
            get {
                return ResourceManager.GetString("OwnPackageManagmentViewModel_DoDeleteVersionCommand_Wollen_Sie_die_Version_w" +
                        "irklich_löschen__Duplicate_1_", resourceCulture);
            }
        }
        
        
        public static string OwnPackageManagmentViewModel_ImportVersion_Fehler_beim_Entschlüsseln_des_Pakets__ {
            get {
                return ResourceManager.GetString("OwnPackageManagmentViewModel_ImportVersion_Fehler_beim_Entschlüsseln_des_Pak" +
                        "ets__", resourceCulture);
            }
        }
        
        
        public static string OwnPackageManagmentViewModel_ImportVersion_Fehler_beim_Entschlüsseln_des_Pakets___Duplicate_1_ {
            get {
                return ResourceManager.GetString("OwnPackageManagmentViewModel_ImportVersion_Fehler_beim_Entschlüsseln_des_Pak" +
                        "ets___Duplicate_1_", resourceCulture);
            }
        }
        
        
        public static string OwnPackageManagmentViewModel_ImportVersion_Import_erfolgreich_ {
            get {
                return ResourceManager.GetString("OwnPackageManagmentViewModel_ImportVersion_Import_erfolgreich_", resourceCulture);
            }
        }
        
        
        public static string OwnPackageManagmentViewModel_ImportVersion_Import_erfolgreich__Duplicate_1_ {
            get {
                return ResourceManager.GetString("OwnPackageManagmentViewModel_ImportVersion_Import_erfolgreich__Duplicate_1_", resourceCulture);
            }
        }
        
        
        public static string OwnPackageManagmentViewModel_ImportVersion_Passwort_für_das_Paket_eingeben {
            get {
                return ResourceManager.GetString("OwnPackageManagmentViewModel_ImportVersion_Passwort_für_das_Paket_eingeben", resourceCulture);
            }
        }
        
        
        public static string OwnPackageManagmentViewModel_ImportVersion_Passwort_für_das_Paket_eingeben_Duplicate_1_ {
            get {
                return ResourceManager.GetString("OwnPackageManagmentViewModel_ImportVersion_Passwort_für_das_Paket_eingeben_D" +
                        "uplicate_1_", resourceCulture);
            }
        }
        
        
        public static string OwnPackageRebootStepView_NurHerunterfahren {
            get {
                return ResourceManager.GetString("OwnPackageRebootStepView_NurHerunterfahren", resourceCulture);
            }
        }
        
        
        public static string OwnPackageRebootStepView_SekundenVorDemNeustart {
            get {
                return ResourceManager.GetString("OwnPackageRebootStepView_SekundenVorDemNeustart", resourceCulture);
            }
        }
        
        
        public static string OwnPackageRootView_Paketname {
            get {
                return ResourceManager.GetString("OwnPackageRootView_Paketname", resourceCulture);
            }
        }
        
        
        public static string OwnPackageRootView_Versionen {
            get {
                return ResourceManager.GetString("OwnPackageRootView_Versionen", resourceCulture);
            }
        }
        
        
        public static string OwnPackageRootView_Versioninformationen {
            get {
                return ResourceManager.GetString("OwnPackageRootView_Versioninformationen", resourceCulture);
            }
        }
        
        
        public static string OwnPackageStepsRootTreeItem_Schritte {
            get {
                return ResourceManager.GetString("OwnPackageStepsRootTreeItem_Schritte", resourceCulture);
            }
        }
        
        
        public static string OwnPackageURL_Hint {
            get {
                return ResourceManager.GetString("OwnPackageURL_Hint", resourceCulture);
            }
        }
        
        
        public static string OwnPackageURL_Hint_Duplicate_1_ {
            get {
                return ResourceManager.GetString("OwnPackageURL_Hint_Duplicate_1_", resourceCulture);
            }
        }
        
        
        public static string PackageDeploymentView_AnalysiereUpdates {
            get {
                return ResourceManager.GetString("PackageDeploymentView_AnalysiereUpdates", resourceCulture);
            }
        }
        
        
        public static string PackageDeploymentView_AusgewählteGeräte {
            get {
                return ResourceManager.GetString("PackageDeploymentView_AusgewählteGeräte", resourceCulture);
            }
        }
        
        
        public static string PackageDeploymentView_PerRemoteInstaller {
            get {
                return ResourceManager.GetString("PackageDeploymentView_PerRemoteInstaller", resourceCulture);
            }
        }
        
        
        public static string PackageDeploymentView_SoftwareZuAusgewähltenGerätenHinzufügen {
            get {
                return ResourceManager.GetString("PackageDeploymentView_SoftwareZuAusgewähltenGerätenHinzufügen", resourceCulture);
            }
        }
        
        
        public static string PackageDeploymentView_VersionAufGerät {
            get {
                return ResourceManager.GetString("PackageDeploymentView_VersionAufGerät", resourceCulture);
            }
        }
        
        
        public static string PackageDeploymentView_ZuInstallierendeSoftware {
            get {
                return ResourceManager.GetString("PackageDeploymentView_ZuInstallierendeSoftware", resourceCulture);
            }
        }
        
        
        public static string PackageDescriptionConverter_GetDenyString_AbVersion {
            get {
                return ResourceManager.GetString("PackageDescriptionConverter_GetDenyString_AbVersion", resourceCulture);
            }
        }
        
        
        public static string PackageDescriptionConverter_GetDenyString_Alle {
            get {
                return ResourceManager.GetString("PackageDescriptionConverter_GetDenyString_Alle", resourceCulture);
            }
        }
        
        
        public static string PackageDescriptionConverter_GetDenyString_BisVersion {
            get {
                return ResourceManager.GetString("PackageDescriptionConverter_GetDenyString_BisVersion", resourceCulture);
            }
        }
        
        
        public static string PackageDescriptionConverter_GetDenyString_KeineVersionAusgewählt {
            get {
                return ResourceManager.GetString("PackageDescriptionConverter_GetDenyString_KeineVersionAusgewählt", resourceCulture);
            }
        }
        
        
        public static string PackageDescriptionConverter_GetDenyString_UngültigeKonfiguration {
            get {
                return ResourceManager.GetString("PackageDescriptionConverter_GetDenyString_UngültigeKonfiguration", resourceCulture);
            }
        }
        
        
        public static string PackageDescriptionConverter_GetDenyString_Versionen {
            get {
                return ResourceManager.GetString("PackageDescriptionConverter_GetDenyString_Versionen", resourceCulture);
            }
        }
        
        
        public static string PackageDescriptionConverter_GetOrderString_AktuellsteVersion {
            get {
                return ResourceManager.GetString("PackageDescriptionConverter_GetOrderString_AktuellsteVersion", resourceCulture);
            }
        }
        
        
        public static string PackageDescriptionConverter_GetOrderString_Version {
            get {
                return ResourceManager.GetString("PackageDescriptionConverter_GetOrderString_Version", resourceCulture);
            }
        }
        
        
        public static string PackageManagementView_AusgewähltePaketeHerunterladen {
            get {
                return ResourceManager.GetString("PackageManagementView_AusgewähltePaketeHerunterladen", resourceCulture);
            }
        }
        
        
        public static string PackageManagementView_TaldaLiapaketeExportieren {
            get {
                return ResourceManager.GetString("PackageManagementView_TaldaLiapaketeExportieren", resourceCulture);
            }
        }
        
        
        public static string PackageManagementView_MitPortalServiceSyncronisieren {
            get {
                return ResourceManager.GetString("PackageManagementView_MitPortalServiceSyncronisieren", resourceCulture);
            }
        }
        
        
        public static string PackageManagementView_PaketQuellen {
            get {
                return ResourceManager.GetString("PackageManagementView_PaketQuellen", resourceCulture);
            }
        }
        
        
        public static string PackageManagementView_PortalService {
            get {
                return ResourceManager.GetString("PackageManagementView_PortalService", resourceCulture);
            }
        }
        
        
        public static string PackageManagementViewModel_DoDeletePackageCommand_DasAusgewähltePaketKonnteNichtGelöschtWerden {
            get {
                return ResourceManager.GetString("PackageManagementViewModel_DoDeletePackageCommand_DasAusgewähltePaketKonnteN" +
                        "ichtGelöschtWerden", resourceCulture);
            }
        }
        
        
        public static string PackageManagementViewModel_DoDeleteVersionCommand_DieAusgewählteVersionKonnteNichtGelöschtWerden {
            get {
                return ResourceManager.GetString("PackageManagementViewModel_DoDeleteVersionCommand_DieAusgewählteVersionKonn" +
                        "teNichtGelöschtWerden", resourceCulture);
            }
        }
        
        
        public static string PackageManagementViewModel_DoSavePackageCommand_DasAusgewähltePacketKonnteNichtGespeichertWerden {
            get {
                return ResourceManager.GetString("PackageManagementViewModel_DoSavePackageCommand_DasAusgewähltePacketKonnte" +
                        "NichtGespeichertWerden", resourceCulture);
            }
        }
        
        
        public static string PackageManagementViewModel_DoSavePackageCommand_FehlerBeimSpeichernDesPaketes {
            get {
                return ResourceManager.GetString("PackageManagementViewModel_DoSavePackageCommand_FehlerBeimSpeichernDesPaket" +
                        "es", resourceCulture);
            }
        }
        
        
        public static string PackageManagementViewModel_DoSaveVersionCommand_BeimSpeichernIstEinFehlerAufgetreten {
            get {
                return ResourceManager.GetString("PackageManagementViewModel_DoSaveVersionCommand_BeimSpeichernIstEinFehlerAu" +
                        "fgetreten", resourceCulture);
            }
        }
        
        
        public static string PackageManagementViewModel_DoSaveVersionCommand_DieAusgewählteVersionKonnteNichtGespeichertWerden {
            get {
                return ResourceManager.GetString("PackageManagementViewModel_DoSaveVersionCommand_DieAusgewählteVersionKonnteN" +
                        "ichtGespeichertWerden", resourceCulture);
            }
        }
    }
}
