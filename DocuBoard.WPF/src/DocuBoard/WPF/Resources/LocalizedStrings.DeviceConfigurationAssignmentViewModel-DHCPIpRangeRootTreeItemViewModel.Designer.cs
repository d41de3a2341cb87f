namespace DocuBoard.WPF.Resources {
    using System;
    
    
    public partial class LocalizedStrings {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Achtung! Sie müssen nach gefundenen Geräten managementbereit sein, damit sie verwaltet werden können. Sie können die Sichtbarkeit der Patches steuern, indem Sie deren Installation entweder verzögern oder aussetzen ähnelt.
        /// </summary>
        public static string DeviceConfigurationAssignmentViewModel_CheckIfGDataBusinessAccountExists_Achtung__Sie_müssen {
            // Every read calls the resource manager again and nothing is cached here, so a change
            // to resourceCulture takes effect on the next read of any property in this class.
            get {
                // The key is split over two literals, but constant concatenation joins them at
                // compile time. The joined name must match the resource entry character for
                // character. GetString returns null when no entry with that name exists in the
                // culture or its fallbacks.
                return ResourceManager.GetString("DeviceConfigurationAssignmentViewModel_CheckIfGDataBusinessAccountExists_Achtung__Sie_müss" +
                        "en", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die G DATA Business-Account erforderlich ähnelt.
        /// </summary>
        public static string DeviceConfigurationAssignmentViewModel_CheckIfGDataBusinessAccountExists_G_DATA_Business_Account_erforderlich {
            get {
                // The split here falls inside the word "Account". Only the joined key matters for
                // the lookup, so renaming the entry means editing both halves.
                return ResourceManager.GetString("DeviceConfigurationAssignmentViewModel_CheckIfGDataBusinessAccountExists_G_DATA_Business_A" +
                        "ccount_erforderlich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Laden der Zuweisungen ähnelt.
        /// </summary>
        public static string DeviceConfigurationAssignmentViewModel_LoadPolicyAssignments_Beim_Laden_der_Zuweisungen {
            get {
                // The text is a sentence fragment, so the caller is expected to append the rest of
                // the message itself.
                return ResourceManager.GetString("DeviceConfigurationAssignmentViewModel_LoadPolicyAssignments_Beim_Laden_der_Zuweisungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lade Policy Zuweisungen... ähnelt.
        /// </summary>
        public static string DeviceConfigurationAssignmentViewModel_LoadPolicyAssignments_Lade_Policy_Zuweisungen___ {
            get {
                // The trailing underscores stand for the ellipsis in the text. The key must keep
                // exactly three of them to match the entry.
                return ResourceManager.GetString("DeviceConfigurationAssignmentViewModel_LoadPolicyAssignments_Lade_Policy_Zuweisungen___", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Monatlicher Full-Scan ähnelt.
        /// </summary>
        public static string DeviceConfigurationView_MonatlicherFullScan {
            get {
                return ResourceManager.GetString("DeviceConfigurationView_MonatlicherFullScan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuweisung einer nicht gespeicherten Policy ähnelt.
        /// </summary>
        public static string DeviceConfigurationViewModel_GetData_ZuweisungEinerNichtGespeichertenPolicy {
            get {
                return ResourceManager.GetString("DeviceConfigurationViewModel_GetData_ZuweisungEinerNichtGespeichertenPolicy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuweisung einer nicht gespeicherten Policy
        ///Speichern Sie zuerst bitte die Policy! ähnelt.
        /// </summary>
        public static string DeviceConfigurationViewModel_GetData_ZuweisungEinerNichtGespeichertenPolicySpeichernSieZuerstBitteDiePolicy {
            get {
                // This text contains a line break between its two sentences, which a single-line
                // label would not show.
                return ResourceManager.GetString("DeviceConfigurationViewModel_GetData_ZuweisungEinerNichtGespeichertenPolicySpeichernSieZu" +
                        "erstBitteDiePolicy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Möchten Sie diese Zuweisung wirklich zurücksetzen? Dabei wird die Zuweisung aus dem System entfernt. ähnelt.
        /// </summary>
        public static string DeviceConfigurationViewModel_ResetAssignment_WollenSieDieseZuweisungWirklichZurücksetzenDabeiWirdDieZuweisungAusDemSystemEntfernt {
            get {
                return ResourceManager.GetString("DeviceConfigurationViewModel_ResetAssignment_WollenSieDieseZuweisungWirklichZurücksetzenDab" +
                        "eiWirdDieZuweisungAusDemSystemEntfernt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuweisung zurücksetzen ähnelt.
        /// </summary>
        public static string DeviceConfigurationViewModel_ResetAssignment_ZuweisungZurücksetzen {
            get {
                return ResourceManager.GetString("DeviceConfigurationViewModel_ResetAssignment_ZuweisungZurücksetzen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei der Zuweisung ist ein Fehler aufgetreten ähnelt.
        /// </summary>
        public static string DeviceConfigurationViewModel_SaveAssignment_Bei_der_Zuweisung_ist_ein_Fehler_aufgetreten {
            get {
                // This text has no placeholder, so passing it through String.Format with arguments
                // returns it unchanged.
                return ResourceManager.GetString("DeviceConfigurationViewModel_SaveAssignment_Bei_der_Zuweisung_ist_ein_Fehler_aufgetreten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei der Zuweisung ist ein Fehler aufgetreten: {1} ähnelt.
        /// </summary>
        public static string DeviceConfigurationViewModel_SaveAssignment_Bei_der_Zuweisung_ist_ein_Fehler_aufgetreten_Duplicate_1_ {
            get {
                // The text holds {1} but no {0}, so String.Format needs at least two arguments and
                // ignores the first. With only one argument it throws FormatException.
                return ResourceManager.GetString("DeviceConfigurationViewModel_SaveAssignment_Bei_der_Zuweisung_ist_ein_Fehler_aufgetreten_D" +
                        "uplicate_1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Zuweisung der Richtlinie war erfolgreich ähnelt.
        /// </summary>
        public static string DeviceConfigurationViewModel_SaveAssignment_Die_Zuweisung_der_Richtlinie_war_erfolgreich {
            get {
                // This is the plain variant. The numbered variants below differ only in which
                // placeholder index they use.
                return ResourceManager.GetString("DeviceConfigurationViewModel_SaveAssignment_Die_Zuweisung_der_Richtlinie_war_erfolgreich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Zuweisung der Richtlinie war erfolgreich: {0} ähnelt.
        /// </summary>
        public static string DeviceConfigurationViewModel_SaveAssignment_Die_Zuweisung_der_Richtlinie_war_erfolgreich_Duplicate_1_ {
            get {
                // The text holds {0}, so one format argument fills it. For example, "Standard"
                // gives "Die Zuweisung der Richtlinie war erfolgreich: Standard".
                return ResourceManager.GetString("DeviceConfigurationViewModel_SaveAssignment_Die_Zuweisung_der_Richtlinie_war_erfolgreich_D" +
                        "uplicate_1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Zuweisung der Richtlinie war erfolgreich: {1} ähnelt.
        /// </summary>
        public static string DeviceConfigurationViewModel_SaveAssignment_Die_Zuweisung_der_Richtlinie_war_erfolgreich_Duplicate_2_ {
            get {
                // The text holds only {1}, so String.Format needs two arguments and ignores the
                // first.
                return ResourceManager.GetString("DeviceConfigurationViewModel_SaveAssignment_Die_Zuweisung_der_Richtlinie_war_erfolgreich_D" +
                        "uplicate_2_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Zuweisung der Richtlinie war erfolgreich: {2} ähnelt.
        /// </summary>
        public static string DeviceConfigurationViewModel_SaveAssignment_Die_Zuweisung_der_Richtlinie_war_erfolgreich_Duplicate_3_ {
            get {
                // The text holds only {2}, so String.Format needs three arguments, and only the
                // third is shown.
                return ResourceManager.GetString("DeviceConfigurationViewModel_SaveAssignment_Die_Zuweisung_der_Richtlinie_war_erfolgreich_D" +
                        "uplicate_3_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuweisen erfolgreich ähnelt.
        /// </summary>
        public static string DeviceConfigurationViewModel_SaveAssignment_Zuweisen_erfolgreich {
            get {
                return ResourceManager.GetString("DeviceConfigurationViewModel_SaveAssignment_Zuweisen_erfolgreich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuweisen erfolgreich: {0} ähnelt.
        /// </summary>
        public static string DeviceConfigurationViewModel_SaveAssignment_Zuweisen_erfolgreich_Duplicate_1_ {
            get {
                // The text holds {0}, so one argument fills it. Calling it with none throws
                // FormatException.
                return ResourceManager.GetString("DeviceConfigurationViewModel_SaveAssignment_Zuweisen_erfolgreich_Duplicate_1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Achtung! Dieses Gerät übernimmt bei dem Standort {1} folgende Rollen: {2} +{0} ähnelt.
        /// </summary>
        public static string DeviceCustomerSiteSelectionViewModel_CheckIfDeviceHasRoleAtCurrentCustomerSite_AchtungDiesesGerätÜbernimmtBeiDemStandort1FolgendeRollen20 {
            get {
                // This text uses {1} for the site, {2} for the roles and {0} after a plus sign, so
                // three arguments are needed. For example, ("\n", "Nord", "DHCP") gives
                // "...Standort Nord folgende Rollen: DHCP +" followed by a line break.
                return ResourceManager.GetString("DeviceCustomerSiteSelectionViewModel_CheckIfDeviceHasRoleAtCurrentCustomerSite_AchtungDiese" +
                        "sGerätÜbernimmtBeiDemStandort1FolgendeRollen20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim entfernen der Rollen ist folgender Fehler aufgetreten: {0}{1} ähnelt.
        /// </summary>
        public static string DeviceCustomerSiteSelectionViewModel_CheckIfDeviceHasRoleAtCurrentCustomerSite_BeimEntfernenDerRollenIstFolgenderFehlerAufgetreten01 {
            get {
                // {0} and {1} sit next to each other with no separator, so any spacing between
                // them must come from the arguments themselves.
                return ResourceManager.GetString("DeviceCustomerSiteSelectionViewModel_CheckIfDeviceHasRoleAtCurrentCustomerSite_BeimEntfernen" +
                        "DerRollenIstFolgenderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Laden der Rollen ist folgender Fehler aufgetreten: {0}{1} ähnelt.
        /// </summary>
        public static string DeviceCustomerSiteSelectionViewModel_CheckIfDeviceHasRoleAtCurrentCustomerSite_BeimLadenDerRollenIstFolgenderFehlerAufgetreten01 {
            get {
                // This has two adjacent placeholders, like the removal message above, so it needs
                // two arguments.
                return ResourceManager.GetString("DeviceCustomerSiteSelectionViewModel_CheckIfDeviceHasRoleAtCurrentCustomerSite_BeimLadenDer" +
                        "RollenIstFolgenderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gerät übernimmt Rollen bei altem Standort ähnelt.
        /// </summary>
        public static string DeviceCustomerSiteSelectionViewModel_CheckIfDeviceHasRoleAtCurrentCustomerSite_GerätÜbernimmtRollenBeiAltemStandort {
            get {
                return ResourceManager.GetString("DeviceCustomerSiteSelectionViewModel_CheckIfDeviceHasRoleAtCurrentCustomerSite_GerätÜbernimmt" +
                        "RollenBeiAltemStandort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Möchten Sie das Gerät wirklich in den Neuen Standort {0} verschieben? ähnelt.
        /// </summary>
        public static string DeviceCustomerSiteSelectionViewModel_CheckIfDeviceHasRoleAtCurrentCustomerSite_MöchtenSieDasGerätWirklichInDenNeuenStandort0Verschieben {
            get {
                // The text holds {0} for the name of the target site, so one argument is needed.
                return ResourceManager.GetString("DeviceCustomerSiteSelectionViewModel_CheckIfDeviceHasRoleAtCurrentCustomerSite_MöchtenSieDas" +
                        "GerätWirklichInDenNeuenStandort0Verschieben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wenn Sie dieses Gerät in einen neuen Standort verschieben, werden diese Rollen automatisch entfernt. {0} ähnelt.
        /// </summary>
        public static string DeviceCustomerSiteSelectionViewModel_CheckIfDeviceHasRoleAtCurrentCustomerSite_WennSieDiesesGerätInEinenNeuenStandortVerschiebenWerdenDieseRollenAutomatischEntfernt00 {
            get {
                // The text holds a single {0} at its end, so one argument is enough even though
                // the key ends in "00".
                return ResourceManager.GetString("DeviceCustomerSiteSelectionViewModel_CheckIfDeviceHasRoleAtCurrentCustomerSite_WennSieDiesesG" +
                        "erätInEinenNeuenStandortVerschiebenWerdenDieseRollenAutomatischEntfernt00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keinem Standort zuweisen ähnelt.
        /// </summary>
        public static string DeviceCustomerSiteSelectionViewModel_DeviceCustomerSiteSelectionViewModel_KeinemStandortZuweisen {
            get {
                // This label is used for the choice that leaves a device without a site.
                return ResourceManager.GetString("DeviceCustomerSiteSelectionViewModel_DeviceCustomerSiteSelectionViewModel_KeinemStandortZuwe" +
                        "isen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Laden des Geräts ist folgender Fehler aufgetreten: {0}{1} ähnelt.
        /// </summary>
        public static string DeviceCustomerSiteSelectionViewModel_Save_BeimLadenDesGerätsIstFolgenderFehlerAufgetreten01 {
            get {
                // Two adjacent placeholders, {0}{1}, so two arguments are needed.
                return ResourceManager.GetString("DeviceCustomerSiteSelectionViewModel_Save_BeimLadenDesGerätsIstFolgenderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Speichern des Geräts ist folgender Fehler aufgetreten: {0}{1} ähnelt.
        /// </summary>
        public static string DeviceCustomerSiteSelectionViewModel_Save_BeimSpeichernDesGerätsIstFolgenderFehlerAufgetreten01 {
            get {
                // Two adjacent placeholders, {0}{1}, so two arguments are needed.
                return ResourceManager.GetString("DeviceCustomerSiteSelectionViewModel_Save_BeimSpeichernDesGerätsIstFolgenderFehlerAufgetre" +
                        "ten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geräteinformation für ein Bild zu erstellen ähnelt.
        /// </summary>
        public static string DeviceDropDialogView_GeräteInformationFürServerRacksErstellen {
            get {
                return ResourceManager.GetString("DeviceDropDialogView_GeräteInformationFürServerRacksErstellen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rückseite ähnelt.
        /// </summary>
        public static string DeviceDropDialogView_Rückseite {
            get {
                return ResourceManager.GetString("DeviceDropDialogView_Rückseite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorderseite ähnelt.
        /// </summary>
        public static string DeviceDropDialogView_Vorderseite {
            get {
                return ResourceManager.GetString("DeviceDropDialogView_Vorderseite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlage einfügen ähnelt.
        /// </summary>
        public static string DeviceDropDialogView_VorlageEinfügen {
            get {
                return ResourceManager.GetString("DeviceDropDialogView_VorlageEinfügen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geräteinformationen nicht vorhanden ähnelt.
        /// </summary>
        public static string DeviceDropDialogViewModel_DisplayName_GeräteinformationenNichtVorhanden {
            get {
                return ResourceManager.GetString("DeviceDropDialogViewModel_DisplayName_GeräteinformationenNichtVorhanden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geräteübersicht ähnelt.
        /// </summary>
        public static string DeviceOverview {
            get {
                return ResourceManager.GetString("DeviceOverview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geräteschutz aktivieren ähnelt.
        /// </summary>
        public static string DeviceProtectionTreeItemView_GeräteschutzAktivieren {
            get {
                return ResourceManager.GetString("DeviceProtectionTreeItemView_GeräteschutzAktivieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Andere Lizenz ähnelt.
        /// </summary>
        public static string DeviceSelectionForLicenseRolloutView_AndereLizenz {
            get {
                return ResourceManager.GetString("DeviceSelectionForLicenseRolloutView_AndereLizenz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausgwählte Lizenz ähnelt.
        /// </summary>
        public static string DeviceSelectionForLicenseRolloutView_AusgwählteLizenz {
            get {
                return ResourceManager.GetString("DeviceSelectionForLicenseRolloutView_AusgwählteLizenz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Betriebssystem ähnelt.
        /// </summary>
        public static string DeviceSelectionForLicenseRolloutView_Betriebssystem {
            get {
                return ResourceManager.GetString("DeviceSelectionForLicenseRolloutView_Betriebssystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Filtert alle Geräte raus, welche mit der ausgewählten Lizenz lizenziert wurden ähnelt.
        /// </summary>
        public static string DeviceSelectionForLicenseRolloutView_FiltertAlleGeräteRausWelcheMitDerAusgewähltenLizenzLizenziertWurden {
            get {
                return ResourceManager.GetString("DeviceSelectionForLicenseRolloutView_FiltertAlleGeräteRausWelcheMitDerAusgewähltenLizenzLi" +
                        "zenziertWurden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Filtert alle Geräte raus, welche nicht mit der ausgewählten Lizenz lizenziert wurden ähnelt.
        /// </summary>
        public static string DeviceSelectionForLicenseRolloutView_FiltertAlleGeräteRausWelcheNichtMitDerAusgewähltenLizenzLizenziertWurden {
            get {
                return ResourceManager.GetString("DeviceSelectionForLicenseRolloutView_FiltertAlleGeräteRausWelcheNichtMitDerAusgewähltenLiz" +
                        "enzLizenziertWurden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geräte-Filter ähnelt.
        /// </summary>
        public static string DeviceSelectionForLicenseRolloutView_GeräteFilter {
            get {
                return ResourceManager.GetString("DeviceSelectionForLicenseRolloutView_GeräteFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Letzter Benutzer ähnelt.
        /// </summary>
        public static string DeviceSelectionForLicenseRolloutView_LetzterBenutzer {
            get {
                return ResourceManager.GetString("DeviceSelectionForLicenseRolloutView_LetzterBenutzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lizenz-Filter ähnelt.
        /// </summary>
        public static string DeviceSelectionForLicenseRolloutView_LizenzFilter {
            get {
                return ResourceManager.GetString("DeviceSelectionForLicenseRolloutView_LizenzFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nur erreichbare ähnelt.
        /// </summary>
        public static string DeviceSelectionForLicenseRolloutView_NurErreichbare {
            get {
                return ResourceManager.GetString("DeviceSelectionForLicenseRolloutView_NurErreichbare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nur Server ähnelt.
        /// </summary>
        public static string DeviceSelectionForLicenseRolloutView_NurServer {
            get {
                return ResourceManager.GetString("DeviceSelectionForLicenseRolloutView_NurServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nur Workstations ähnelt.
        /// </summary>
        public static string DeviceSelectionForLicenseRolloutView_NurWorkstations {
            get {
                return ResourceManager.GetString("DeviceSelectionForLicenseRolloutView_NurWorkstations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PC-Auswahl ähnelt.
        /// </summary>
        public static string DeviceSelectionForLicenseRolloutView_PCAuswahl {
            get {
                return ResourceManager.GetString("DeviceSelectionForLicenseRolloutView_PCAuswahl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geräte-Auswahl ähnelt.
        /// </summary>
        public static string DeviceSelectionForLicenseRolloutViewModel_DeviceSelectionForLicenseRolloutViewModel_GeräteAuswahl {
            get {
                return ResourceManager.GetString("DeviceSelectionForLicenseRolloutViewModel_DeviceSelectionForLicenseRolloutViewModel_Geräte" +
                        "Auswahl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist folgender Fehler beim Laden der Geräte aufgetreten: {0} ähnelt.
        /// </summary>
        public static string DeviceSelectionForLicenseRolloutViewModel_Initialize_EsIstFolgenderFehlerBeimLadenDerGeräteAufgetreten {
            get {
                // The text holds {0}, so one argument fills it.
                return ResourceManager.GetString("DeviceSelectionForLicenseRolloutViewModel_Initialize_EsIstFolgenderFehlerBeimLadenDerGeräte" +
                        "Aufgetreten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Folgender Fehler ist beim Laden der Anti-Virus-Software aufgetreten: {0} ähnelt.
        /// </summary>
        public static string DeviceSelectionForLicenseRolloutViewModel_Initialize_FolgenderFehlerIstBeimLadenDerAntiVirusSoftwareAufgetreten {
            get {
                // The text holds {0}, so one argument fills it.
                return ResourceManager.GetString("DeviceSelectionForLicenseRolloutViewModel_Initialize_FolgenderFehlerIstBeimLadenDerAntiVir" +
                        "usSoftwareAufgetreten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lade Geräte ähnelt.
        /// </summary>
        public static string DeviceSelectionForLicenseRolloutViewModel_Initialize_LadeGeräte {
            get {
                return ResourceManager.GetString("DeviceSelectionForLicenseRolloutViewModel_Initialize_LadeGeräte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geräte in dieser Liste werden immer blockiert ähnelt.
        /// </summary>
        public static string DevicesTreeItemView_GeräteInDieserListeWerdenImmerBlockiert {
            get {
                return ResourceManager.GetString("DevicesTreeItemView_GeräteInDieserListeWerdenImmerBlockiert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geräte in dieser Liste werden immer zugelassen ähnelt.
        /// </summary>
        public static string DevicesTreeItemView_GeräteInDieserListeWerdenImmerZugelassen {
            get {
                return ResourceManager.GetString("DevicesTreeItemView_GeräteInDieserListeWerdenImmerZugelassen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zu Blockiert verschieben ähnelt.
        /// </summary>
        public static string DevicesTreeItemView_ZuBlockiertVerschieben {
            get {
                return ResourceManager.GetString("DevicesTreeItemView_ZuBlockiertVerschieben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zu Zugelassen verschieben ähnelt.
        /// </summary>
        public static string DevicesTreeItemView_ZuZugelassenVerschieben {
            get {
                return ResourceManager.GetString("DevicesTreeItemView_ZuZugelassenVerschieben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Berechtigungen gefunden ähnelt.
        /// </summary>
        public static string DeviceTreeItem_ExpandedStateChanged_KeineBerechtigungenGefunden {
            get {
                return ResourceManager.GetString("DeviceTreeItem_ExpandedStateChanged_KeineBerechtigungenGefunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Validiere Benutzerrechte... ähnelt.
        /// </summary>
        public static string DeviceTreeItem_ExpandedStateChanged_ValidiereBenutzerrechte {
            get {
                return ResourceManager.GetString("DeviceTreeItem_ExpandedStateChanged_ValidiereBenutzerrechte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verarbeite Rechte für ähnelt.
        /// </summary>
        public static string DeviceTreeItem_ExpandedStateChanged_VerarbeiteRechteFür {
            get {
                return ResourceManager.GetString("DeviceTreeItem_ExpandedStateChanged_VerarbeiteRechteFür", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verzeichnisse ähnelt.
        /// </summary>
        public static string DeviceTreeItem_ExpandedStateChanged_Verzeichnisse {
            get {
                return ResourceManager.GetString("DeviceTreeItem_ExpandedStateChanged_Verzeichnisse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist folgender Fehler beim Laden der Berechtigungen aufgetreten: {0}{1} ähnelt.
        /// </summary>
        public static string DeviceTreeItem_LoadFolderInformations_EsIstFolgenderFehlerBeimLadenDerBerechtigungenAufgetreten01 {
            get {
                // Two adjacent placeholders, {0}{1}, so two arguments are needed.
                return ResourceManager.GetString("DeviceTreeItem_LoadFolderInformations_EsIstFolgenderFehlerBeimLadenDerBerechtigungenAufgetr" +
                        "eten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist folgender Fehler beim Laden der Freigaben aufgetreten: {0}{1} ähnelt.
        /// </summary>
        public static string DeviceTreeItem_LoadFolderInformations_EsIstFolgenderFehlerBeimLadenDerFreigabenAufgetreten01 {
            get {
                // Two adjacent placeholders, {0}{1}, so two arguments are needed.
                return ResourceManager.GetString("DeviceTreeItem_LoadFolderInformations_EsIstFolgenderFehlerBeimLadenDerFreigabenAufgetreten" +
                        "01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Active Directory Daten löschen ähnelt.
        /// </summary>
        public static string DeviceTypActiveDirectoryTreeItemViewModel_DeleteAllAdData_ActiveDirectoryDatenLöschen {
            get {
                return ResourceManager.GetString("DeviceTypActiveDirectoryTreeItemViewModel_DeleteAllAdData_ActiveDirectoryDatenLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie wirklich alle Active Directory Daten unwiederruflich löschen? ähnelt.
        /// </summary>
        public static string DeviceTypActiveDirectoryTreeItemViewModel_DeleteAllAdData_WollenSieWirklichAlleActiveDirectoryDatenUnwiederruflichLöschen {
            get {
                return ResourceManager.GetString("DeviceTypActiveDirectoryTreeItemViewModel_DeleteAllAdData_WollenSieWirklichAlleActiveDirect" +
                        "oryDatenUnwiederruflichLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Active Directory Daten löschen ähnelt.
        /// </summary>
        public static string DeviceTypActiveDirectoryTreeItemViewModel_DeviceTypActiveDirectoryTreeItemViewModel_AlleActiveDirectoryDatenLöschen {
            get {
                return ResourceManager.GetString("DeviceTypActiveDirectoryTreeItemViewModel_DeviceTypActiveDirectoryTreeItemViewModel_AlleAct" +
                        "iveDirectoryDatenLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gerätename ähnelt.
        /// </summary>
        public static string DeviceTypAlertsItemViewModel_GeräteName {
            get {
                return ResourceManager.GetString("DeviceTypAlertsItemViewModel_GeräteName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ticket-Nummer ähnelt.
        /// </summary>
        public static string DeviceTypAlertsItemViewModel_TicketNummer {
            get {
                return ResourceManager.GetString("DeviceTypAlertsItemViewModel_TicketNummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Produktversion ähnelt.
        /// </summary>
        public static string DeviceTypeBackupTreeItemViewModel_Produktversion {
            get {
                return ResourceManager.GetString("DeviceTypeBackupTreeItemViewModel_Produktversion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SNMP-Daten löschen ähnelt.
        /// </summary>
        public static string DeviceTypeDHCPTreeItemViewModel_DeleteChildren_SNMPDatenLöschen {
            get {
                return ResourceManager.GetString("DeviceTypeDHCPTreeItemViewModel_DeleteChildren_SNMPDatenLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie wirklich alle Exchange Daten unwiederruflich löschen? ähnelt.
        /// </summary>
        public static string DeviceTypeDHCPTreeItemViewModel_DeleteChildren_WollenSieWirklichAlleExchangeDatenUnwiederruflichLöschen {
            get {
                return ResourceManager.GetString("DeviceTypeDHCPTreeItemViewModel_DeleteChildren_WollenSieWirklichAlleExchangeDatenUnwiederru" +
                        "flichLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle DHCP- Daten löschen ähnelt.
        /// </summary>
        public static string DeviceTypeDHCPTreeItemViewModel_DeviceTypeDHCPTreeItemViewModel_AlleDHCPDatenLöschen {
            get {
                return ResourceManager.GetString("DeviceTypeDHCPTreeItemViewModel_DeviceTypeDHCPTreeItemViewModel_AlleDHCPDatenLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DHCP-Server [{0}] ähnelt.
        /// </summary>
        public static string DeviceTypeDHCPTreeItemViewModel_DeviceTypeDHCPTreeItemViewModel_ReportDHCPServer {
            get {
                // {0} sits inside square brackets. For example, "SRV01" gives "DHCP-Server
                // [SRV01]".
                return ResourceManager.GetString("DeviceTypeDHCPTreeItemViewModel_DeviceTypeDHCPTreeItemViewModel_ReportDHCPServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Servername ähnelt.
        /// </summary>
        public static string DeviceTypeDHCPTreeItemViewModel_Servername {
            get {
                return ResourceManager.GetString("DeviceTypeDHCPTreeItemViewModel_Servername", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Serverversion ähnelt.
        /// </summary>
        public static string DeviceTypeDHCPTreeItemViewModel_ServerVersion {
            get {
                return ResourceManager.GetString("DeviceTypeDHCPTreeItemViewModel_ServerVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hyper-V-Daten löschen ähnelt.
        /// </summary>
        public static string DeviceTypeHyperVTreeItemViewModel_DeleteChildren_HyperVDatenLöschen {
            get {
                return ResourceManager.GetString("DeviceTypeHyperVTreeItemViewModel_DeleteChildren_HyperVDatenLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie wirklich alle Hyper-V Daten unwiederruflich löschen? ähnelt.
        /// </summary>
        public static string DeviceTypeHyperVTreeItemViewModel_DeleteChildren_WollenSieWirklichAlleHyperVDatenUnwiederruflichLöschen {
            get {
                return ResourceManager.GetString("DeviceTypeHyperVTreeItemViewModel_DeleteChildren_WollenSieWirklichAlleHyperVDatenUnwiederrufl" +
                        "ichLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle IGEL Thinclients löschen ähnelt.
        /// </summary>
        public static string DeviceTypeIgelSystemTreeItemViewModel_DeviceTypeIgelSystemTreeItemViewModel_AlleIGELThinClientsLöschen {
            get {
                return ResourceManager.GetString("DeviceTypeIgelSystemTreeItemViewModel_DeviceTypeIgelSystemTreeItemViewModel_AlleIGELThinCli" +
                        "entsLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IGEL Thinclients ähnelt.
        /// </summary>
        public static string DeviceTypeIgelSystemTreeItemViewModel_IGELThinClients {
            get {
                return ResourceManager.GetString("DeviceTypeIgelSystemTreeItemViewModel_IGELThinClients", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kurzbezeichnung ähnelt.
        /// </summary>
        public static string DeviceTypeIgelSystemTreeItemViewModel_Kurzbezeichnung {
            get {
                return ResourceManager.GetString("DeviceTypeIgelSystemTreeItemViewModel_Kurzbezeichnung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IIS-Daten löschen ähnelt.
        /// </summary>
        public static string DeviceTypeIISTreeItemViewModel_DeleteChildren_IISDatenLöschen {
            get {
                return ResourceManager.GetString("DeviceTypeIISTreeItemViewModel_DeleteChildren_IISDatenLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie wirklich alle IIS Daten unwiederruflich löschen? ähnelt.
        /// </summary>
        public static string DeviceTypeIISTreeItemViewModel_DeleteChildren_WollenSieWirklichAlleIISDatenUnwiederruflichLöschen {
            get {
                return ResourceManager.GetString("DeviceTypeIISTreeItemViewModel_DeleteChildren_WollenSieWirklichAlleIISDatenUnwiederruflichLö" +
                        "schen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Linux-Geräte löschen ähnelt.
        /// </summary>
        public static string DeviceTypeLinuxSystemTreeItemViewModel_AlleLinuxGeräteLöschen {
            get {
                return ResourceManager.GetString("DeviceTypeLinuxSystemTreeItemViewModel_AlleLinuxGeräteLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Linux Systeme ähnelt.
        /// </summary>
        public static string DeviceTypeLinuxSystemTreeItemViewModel_LinuxSysteme {
            get {
                return ResourceManager.GetString("DeviceTypeLinuxSystemTreeItemViewModel_LinuxSysteme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mac Systeme ähnelt.
        /// </summary>
        public static string DeviceTypeMacSystemTreeItemViewModel_MacSysteme {
            get {
                return ResourceManager.GetString("DeviceTypeMacSystemTreeItemViewModel_MacSysteme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sicherheitsrisiken-Report ähnelt.
        /// </summary>
        public static string DeviceTypeSecurityIssueTreeItemViewModel_DeviceTypeSecurityIssueTreeItemViewModel_ReportSicherheitsrisken {
            get {
                return ResourceManager.GetString("DeviceTypeSecurityIssueTreeItemViewModel_DeviceTypeSecurityIssueTreeItemViewModel_ReportSich" +
                        "erheitsrisken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehlerbeschreibung ähnelt.
        /// </summary>
        public static string DeviceTypeSecurityIssueTreeItemViewModel_FehlerBeschreibung {
            get {
                return ResourceManager.GetString("DeviceTypeSecurityIssueTreeItemViewModel_FehlerBeschreibung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sicherheitsrisiken ähnelt.
        /// </summary>
        public static string DeviceTypeSecurityIssueTreeItemViewModel_Sicherheitsrisiken {
            get {
                return ResourceManager.GetString("DeviceTypeSecurityIssueTreeItemViewModel_Sicherheitsrisiken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl CPU-Kerne ähnelt.
        /// </summary>
        public static string DeviceTypeEvteToTreeItemViewModel_AnzahlCPUKerne {
            get {
                return ResourceManager.GetString("DeviceTypeEvteToTreeItemViewModel_AnzahlCPUKerne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die BIOS-Veröffentlichungsdatum ähnelt.
        /// </summary>
        public static string DeviceTypeEvteToTreeItemViewModel_BIOSVeröffentlichungsdatum {
            get {
                return ResourceManager.GetString("DeviceTypeEvteToTreeItemViewModel_BIOSVeröffentlichungsdatum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EvteTo-Daten löschen ähnelt.
        /// </summary>
        public static string DeviceTypeEvteToTreeItemViewModel_DeleteChildren_EvteToDatenLöschen {
            get {
                return ResourceManager.GetString("DeviceTypeEvteToTreeItemViewModel_DeleteChildren_EvteToDatenLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verwendeter Speicher ähnelt.
        /// </summary>
        public static string DeviceTypeEvteToTreeItemViewModel_VerwendeterSpeicher {
            get {
                return ResourceManager.GetString("DeviceTypeEvteToTreeItemViewModel_VerwendeterSpeicher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuletzt gestartet ähnelt.
        /// </summary>
        public static string DeviceTypeEvteToTreeItemViewModel_ZuletztGestartet {
            get {
                return ResourceManager.GetString("DeviceTypeEvteToTreeItemViewModel_ZuletztGestartet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Exchange-Daten werden gelöscht ähnelt.
        /// </summary>
        public static string DeviceTypExchangeTreeItemViewModel_DeleteChildren_ExchangeDatenWerdenGelöscht {
            get {
                return ResourceManager.GetString("DeviceTypExchangeTreeItemViewModel_DeleteChildren_ExchangeDatenWerdenGelöscht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Identifikator ähnelt.
        /// </summary>
        public static string DeviceTypExchangeTreeItemViewModel_Identifikator {
            get {
                return ResourceManager.GetString("DeviceTypExchangeTreeItemViewModel_Identifikator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Exchange-Server ähnelt.
        /// </summary>
        public static string DeviceTypExchangeTreeItemViewModel_ReportExchangeServer {
            get {
                return ResourceManager.GetString("DeviceTypExchangeTreeItemViewModel_ReportExchangeServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle SNMP-Daten löschen ähnelt.
        /// </summary>
        public static string DeviceTypSNMPTreeItemViewModel_AlleSNMPDatenLöschen {
            get {
                return ResourceManager.GetString("DeviceTypSNMPTreeItemViewModel_AlleSNMPDatenLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SNMP-Daten löschen ähnelt.
        /// </summary>
        public static string DeviceTypSNMPTreeItemViewModel_DeleteChildren_SNMPDatenLöschen {
            get {
                return ResourceManager.GetString("DeviceTypSNMPTreeItemViewModel_DeleteChildren_SNMPDatenLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie wirklich alle SNMP-Daten unwiederruflich löschen? ähnelt.
        /// </summary>
        public static string DeviceTypSNMPTreeItemViewModel_DeleteChildren_WollenSieWirklichAlleSNMPDatenUnwiederruflichLöschen {
            get {
                return ResourceManager.GetString("DeviceTypSNMPTreeItemViewModel_DeleteChildren_WollenSieWirklichAlleSNMPDatenUnwiederruflich" +
                        "Löschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gerätetyp ähnelt.
        /// </summary>
        public static string DeviceTypSNMPTreeItemViewModel_Gerätetyp {
            get {
                return ResourceManager.GetString("DeviceTypSNMPTreeItemViewModel_Gerätetyp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die HTTP Aktiv ähnelt.
        /// </summary>
        public static string DeviceTypSNMPTreeItemViewModel_HTTPAktiv {
            get {
                return ResourceManager.GetString("DeviceTypSNMPTreeItemViewModel_HTTPAktiv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die HTTPS Aktiv ähnelt.
        /// </summary>
        public static string DeviceTypSNMPTreeItemViewModel_HTTPSAktiv {
            get {
                return ResourceManager.GetString("DeviceTypSNMPTreeItemViewModel_HTTPSAktiv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gerätetyp ähnelt.
        /// </summary>
        public static string DeviceTypSNMPTreeItemViewModel_IPAdresse {
            get {
                return ResourceManager.GetString("DeviceTypSNMPTreeItemViewModel_IPAdresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist folgender Fehler beim Laden der SNMP-Systeme aufgetreten: {0}{1} ähnelt.
        /// </summary>
        public static string DeviceTypSNMPTreeItemViewModel_LoadData_EsIstFolgenderFehlerBeimLadenDerSNMPSystemeAufgetreten01 {
            get {
                // Two adjacent placeholders, {0}{1}, so two arguments are needed.
                return ResourceManager.GetString("DeviceTypSNMPTreeItemViewModel_LoadData_EsIstFolgenderFehlerBeimLadenDerSNMPSystemeAufgetre" +
                        "ten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SNMP-Geräte ähnelt.
        /// </summary>
        public static string DeviceTypSNMPTreeItemViewModel_ReportSNMPGeräte {
            get {
                return ResourceManager.GetString("DeviceTypSNMPTreeItemViewModel_ReportSNMPGeräte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SNMP aktiv ähnelt.
        /// </summary>
        public static string DeviceTypSNMPTreeItemViewModel_SNMPAktiv {
            get {
                return ResourceManager.GetString("DeviceTypSNMPTreeItemViewModel_SNMPAktiv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SSH Aktiv ähnelt.
        /// </summary>
        public static string DeviceTypSNMPTreeItemViewModel_SSHAktiv {
            get {
                return ResourceManager.GetString("DeviceTypSNMPTreeItemViewModel_SSHAktiv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Telnet Aktiv ähnelt.
        /// </summary>
        public static string DeviceTypSNMPTreeItemViewModel_TelnetAktiv {
            get {
                return ResourceManager.GetString("DeviceTypSNMPTreeItemViewModel_TelnetAktiv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lösche SQL-Daten ähnelt.
        /// </summary>
        public static string DeviceTypSQLTreeItemViewModel_DeleteChildren_LöscheSQLDaten {
            get {
                return ResourceManager.GetString("DeviceTypSQLTreeItemViewModel_DeleteChildren_LöscheSQLDaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie alle SQL-Daten wirklich unwiederruflich löschen? ähnelt.
        /// </summary>
        public static string DeviceTypSQLTreeItemViewModel_DeleteChildren_WollenSieAlleSQLDatenWirklichUnwiederruflichLöschen {
            get {
                return ResourceManager.GetString("DeviceTypSQLTreeItemViewModel_DeleteChildren_WollenSieAlleSQLDatenWirklichUnwiederruflichLö" +
                        "schen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Server löschen ähnelt.
        /// </summary>
        public static string DeviceTypSQLTreeItemViewModel_DeviceTypSQLTreeItemViewModel_AlleServerLöschen {
            get {
                return ResourceManager.GetString("DeviceTypSQLTreeItemViewModel_DeviceTypSQLTreeItemViewModel_AlleServerLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SQL Server [{0}] ähnelt.
        /// </summary>
        public static string DeviceTypSQLTreeItemViewModel_DeviceTypSQLTreeItemViewModel_ReportSQLServer {
            get {
                // {0} sits inside square brackets. For example, "SQL01" gives "SQL Server
                // [SQL01]".
                return ResourceManager.GetString("DeviceTypSQLTreeItemViewModel_DeviceTypSQLTreeItemViewModel_ReportSQLServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kundenseitig ähnelt.
        /// </summary>
        public static string DeviceTypWindowsTreeItemViewModel_CustomerSide {
            get {
                return ResourceManager.GetString("DeviceTypWindowsTreeItemViewModel_CustomerSide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es sind folgende Fehler beim Löschen der Geräte aufgetreten: {0}{1} ähnelt.
        /// </summary>
        public static string DeviceTypWindowsTreeItemViewModel_DeleteAllChildren_EsSindFolgendeFehlerBeimLöschenDerGeräteAufgetreten01 {
            get {
                // Two adjacent placeholders, {0}{1}, so two arguments are needed.
                return ResourceManager.GetString("DeviceTypWindowsTreeItemViewModel_DeleteAllChildren_EsSindFolgendeFehlerBeimLöschenDerGerä" +
                        "teAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lösche Geräte ähnelt.
        /// </summary>
        public static string DeviceTypWindowsTreeItemViewModel_DeleteAllChildren_LöscheGeräte {
            get {
                return ResourceManager.GetString("DeviceTypWindowsTreeItemViewModel_DeleteAllChildren_LöscheGeräte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SupRemo - Konfiguration für mehrere Geräte erstellen ähnelt.
        /// </summary>
        public static string DeviceTypWindowsTreeItemViewModel_DeviceTypWindowsTreeItemViewModel_SupRemo_Konfiguration_für_mehrere_Geräte_erstellen {
            get {
                return ResourceManager.GetString("DeviceTypWindowsTreeItemViewModel_DeviceTypWindowsTreeItemViewModel_SupRemo_Konfiguration_f" +
                        "ür_mehrere_Geräte_erstellen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Windows Version ähnelt.
        /// </summary>
        public static string DeviceTypWindowsTreeItemViewModel_DisplayVersion {
            get {
                return ResourceManager.GetString("DeviceTypWindowsTreeItemViewModel_DisplayVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es werden alle gefundenen Updates angezeigt. Hier können Sie Updates zu oder Installationen aussetzen{0} ähnelt.
        /// </summary>
        public static string DeviceUpdateSettingsView_EsWerdenAlleGefundenenUpdatesAngezeigtHierKönnenSieUpdatesZuInstallationAussetzten {
            get {
                // {0} comes at the very end of the text, so whatever fills it is appended directly
                // after "aussetzen".
                return ResourceManager.GetString("DeviceUpdateSettingsView_EsWerdenAlleGefundenenUpdatesAngezeigtHierKönnenSieUpdatesZuInstal" +
                        "lationAussetzten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es werden alle gefundenen Updates, die in Ihre Richtlinieneinstellung fallen, angezeigt ähnelt.
        /// </summary>
        public static string DeviceUpdateSettingsView_EsWerdenAlleGefundenenUpdatesDieInIhreRichtlinieneinstellungFallenAngezeigt {
            get {
                return ResourceManager.GetString("DeviceUpdateSettingsView_EsWerdenAlleGefundenenUpdatesDieInIhreRichtlinieneinstellungFallen" +
                        "Angezeigt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehlgeschlagene Updates ähnelt.
        /// </summary>
        public static string DeviceUpdateSettingsView_FailedUpdates {
            get {
                return ResourceManager.GetString("DeviceUpdateSettingsView_FailedUpdates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Informationen anzeigen ähnelt.
        /// </summary>
        public static string DeviceUpdateSettingsView_InformationenAnzeigen {
            get {
                return ResourceManager.GetString("DeviceUpdateSettingsView_InformationenAnzeigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Informationen öffnen ähnelt.
        /// </summary>
        public static string DeviceUpdateSettingsView_InformationenÖffnen {
            get {
                return ResourceManager.GetString("DeviceUpdateSettingsView_InformationenÖffnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Installationsstatus ähnelt.
        /// </summary>
        public static string DeviceUpdateSettingsView_Installationsstatus {
            get {
                return ResourceManager.GetString("DeviceUpdateSettingsView_Installationsstatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kategorie ähnelt.
        /// </summary>
        public static string DeviceUpdateSettingsView_Kategorie {
            get {
                return ResourceManager.GetString("DeviceUpdateSettingsView_Kategorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die KB-Nummer ähnelt.
        /// </summary>
        public static string DeviceUpdateSettingsView_KBNummer {
            get {
                return ResourceManager.GetString("DeviceUpdateSettingsView_KBNummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kunden suchen ähnelt.
        /// </summary>
        public static string DeviceUpdateSettingsView_KundenSuchen {
            get {
                return ResourceManager.GetString("DeviceUpdateSettingsView_KundenSuchen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Letze Bereitstellung ähnelt.
        /// </summary>
        public static string DeviceUpdateSettingsView_LetzeBereitstellung {
            get {
                return ResourceManager.GetString("DeviceUpdateSettingsView_LetzeBereitstellung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schweregrad ähnelt.
        /// </summary>
        public static string DeviceUpdateSettingsView_Schweregrad {
            get {
                return ResourceManager.GetString("DeviceUpdateSettingsView_Schweregrad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Um alle Updates anzuzeigen, stellen Sie &quot;Alle Updates anzeigen&quot; an. ähnelt.
        /// </summary>
        public static string DeviceUpdateSettingsView_UmAlleUpdatesAnzuzeigenStellenSieAlleUpdatesAnzeigenAn {
            get {
                // The &quot; in the summary is an XML escape. The stored text contains plain
                // double quotes.
                return ResourceManager.GetString("DeviceUpdateSettingsView_UmAlleUpdatesAnzuzeigenStellenSieAlleUpdatesAnzeigenAn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Um Updates anhand der eingestellten Richtlinie anzuzeigen stellen Sie &quot;Alle Updates anzeigen&quot; ab. ähnelt.
        /// </summary>
        public static string DeviceUpdateSettingsView_UmUpdatesAnhandDerEingestelltenRichtlinieAnzuzeigenStellenSieAlleUpdatesAnzeigenAb {
            get {
                // The stored text contains plain double quotes, as in the entry above.
                return ResourceManager.GetString("DeviceUpdateSettingsView_UmUpdatesAnhandDerEingestelltenRichtlinieAnzuzeigenStellenSieAlle" +
                        "UpdatesAnzeigenAb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Update installieren ähnelt.
        /// </summary>
        public static string DeviceUpdateSettingsView_UpdateInstallieren {
            get {
                return ResourceManager.GetString("DeviceUpdateSettingsView_UpdateInstallieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auf dem Gerät &quot;{0}&quot; wurden keine ausstehenden Updates gefunden. ähnelt.
        /// </summary>
        public static string DeviceUpdateSettingsViewModel_CreateDeviceUpdateGrid_Auf_dem_Gerät__0__wurden_keine_ausstehenden_Updates_gefunden_ {
            get {
                // {0} sits between double quotes. For example, "PC-12" gives "Auf dem Gerät
                // "PC-12" wurden keine ausstehenden Updates gefunden."
                return ResourceManager.GetString("DeviceUpdateSettingsViewModel_CreateDeviceUpdateGrid_Auf_dem_Gerät__0__wurden_keine_ausste" +
                        "henden_Updates_gefunden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lade Updatedaten... ähnelt.
        /// </summary>
        public static string DeviceUpdateSettingsViewModel_CreateDeviceUpdateGrid_Lade_Updatedaten____ {
            get {
                return ResourceManager.GetString("DeviceUpdateSettingsViewModel_CreateDeviceUpdateGrid_Lade_Updatedaten____", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lade Update Informationen ähnelt.
        /// </summary>
        public static string DeviceUpdateSettingsViewModel_OpenWindowsUpdateInformation_LadeUpdateInformationen {
            get {
                return ResourceManager.GetString("DeviceUpdateSettingsViewModel_OpenWindowsUpdateInformation_LadeUpdateInformationen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auf einem ausgewählten Update ist ein Neustart optional. Möchten Sie einen Neustart konfigurieren? ähnelt.
        /// </summary>
        public static string DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall__0__1_Möchten_Sie_einen_Neustart_konfigurieren_ {
            get {
                // The key names 0 and 1, but the text shown has no placeholder, so String.Format
                // returns it unchanged whatever is passed.
                return ResourceManager.GetString("DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall__0__1_Möchten_Sie_einen_Neustart_k" +
                        "onfigurieren_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auf einem ausgewählten Update ist ein Neustart erforderlich! ähnelt.
        /// </summary>
        public static string DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_Auf_einem_ausgewählten_Update_ist_ein_Neustart_erforderlich_ {
            get {
                return ResourceManager.GetString("DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_Auf_einem_ausgewählten_Update_ist_e" +
                        "in_Neustart_erforderlich_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auf einem ausgewählten Update ist ein Neustart optional. ähnelt.
        /// </summary>
        public static string DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_Auf_einem_ausgewählten_Update_ist_ein_Neustart_optional_ {
            get {
                return ResourceManager.GetString("DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_Auf_einem_ausgewählten_Update_ist_e" +
                        "in_Neustart_optional_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auf mehreren ausgewählten Updates ist ein Neustart erforderlich! ähnelt.
        /// </summary>
        public static string DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_Auf_mehreren_ausgewählten_Updates_ist_ein_Neustart_erforderlich_ {
            get {
                return ResourceManager.GetString("DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_Auf_mehreren_ausgewählten_Updates_i" +
                        "st_ein_Neustart_erforderlich_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auf mehreren ausgewählten Updates ist ein Neustart optional. ähnelt.
        /// </summary>
        public static string DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_Auf_mehreren_ausgewählten_Updates_ist_ein_Neustart_optional_ {
            get {
                return ResourceManager.GetString("DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_Auf_mehreren_ausgewählten_Updates_i" +
                        "st_ein_Neustart_optional_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Update ist zu sofortigen Installation ausgestellt worden ähnelt.
        /// </summary>
        public static string DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_DasUpdateIstZuSofortigenInstallationAusgestelltWorden {
            get {
                return ResourceManager.GetString("DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_DasUpdateIstZuSofortigenInstallatio" +
                        "nAusgestelltWorden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Konfigurationsvorgang wurde abgebrochen, {0} Möchten Sie die Updates ohne Neustart zur Installation freigeben? ähnelt.
        /// </summary>
        public static string DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_Der_Konfigurationsvorgang_wurde_abgebrochen__0_Möchten_Sie_die_Updates_ohne_Neustart_zur_Installation_freigeben_ {
            get {
                // {0} stands in the middle of the text, between the two sentences, so one argument
                // is needed.
                return ResourceManager.GetString("DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_Der_Konfigurationsvorgang_wurde_ab" +
                        "gebrochen__0_Möchten_Sie_die_Updates_ohne_Neustart_zur_Installation_freigeben_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dieses Update befindet sich bereits in der Ausführung ähnelt.
        /// </summary>
        public static string DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_DiesesUpdateBefindetSichBereitsInDerAusführung {
            get {
                return ResourceManager.GetString("DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_DiesesUpdateBefindetSichBereitsInDe" +
                        "rAusführung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neustart konfigurieren... ähnelt.
        /// </summary>
        public static string DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_Neustart_konfigurieren_ {
            get {
                return ResourceManager.GetString("DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_Neustart_konfigurieren_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neustartkonfiguration abgebrochen ähnelt.
        /// </summary>
        public static string DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_Neustartkonfiguration_abgebrochen {
            get {
                return ResourceManager.GetString("DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_Neustartkonfiguration_abgebrochen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geräteverwaltung- &amp; Analyse - Fachhandelsversion ähnelt.
        /// </summary>
        public static string Devxice {
            get {
                // The key is used as it stands. It must match the resource entry exactly,
                // including its spelling.
                return ResourceManager.GetString("Devxice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DHCP Server suchen ähnelt.
        /// </summary>
        public static string DHCPInventoryView_DHCPServerSuchen {
            get {
                return ResourceManager.GetString("DHCPInventoryView_DHCPServerSuchen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gefundene DHCP-Server ähnelt.
        /// </summary>
        public static string DHCPInventoryView_GefundeneDHCPServer {
            get {
                return ResourceManager.GetString("DHCPInventoryView_GefundeneDHCPServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Suche DHCP Server. ähnelt.
        /// </summary>
        public static string DHCPInventoryViewModel_Search_SucheDHCPServer {
            get {
                return ResourceManager.GetString("DHCPInventoryViewModel_Search_SucheDHCPServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Höchste IP-Adresse ähnelt.
        /// </summary>
        public static string DHCPIpRangeRootTreeItemViewModel_Columns_HöchsteIPAdresse {
            get {
                return ResourceManager.GetString("DHCPIpRangeRootTreeItemViewModel_Columns_HöchsteIPAdresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IP-Bereich-Typ ähnelt.
        /// </summary>
        public static string DHCPIpRangeRootTreeItemViewModel_Columns_IPRangeTyp {
            get {
                return ResourceManager.GetString("DHCPIpRangeRootTreeItemViewModel_Columns_IPRangeTyp", resourceCulture);
            }
        }
    }
}
