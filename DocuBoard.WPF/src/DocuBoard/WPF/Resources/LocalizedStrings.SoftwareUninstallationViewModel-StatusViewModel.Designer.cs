namespace DocuBoard.WPF.Resources {
    using System;
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class LocalizedStrings {
        
        public static string SoftwareUninstallationViewModel_Initialize_FolgenderFehlerIstBeimLadenDerGeräteAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.bmR(), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Folgender Fehler ist beim Laden der Software aufgetreten: 
        ///
        ///0,1 ähnelt.
        /// </summary>
        public static string SoftwareUninstallationViewModel_Initialize_FolgenderFehlerIstBeimLadenDerSoftwareAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.bmr(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Software-Auswahl&quot; ähnelt.
        /// </summary>
        public static string SoftwareUninstallationViewModel_SoftwareUninstallationViewModel_SoftwareAuswahl {
            get {
                return ResourceManager.GetString(beltetra.iid.bmS(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Sondereinstellungen&quot; ähnelt.
        /// </summary>
        public static string Sondereinstellungen {
            get {
                return ResourceManager.GetString(beltetra.iid.bms(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Sonderregel&quot; ähnelt.
        /// </summary>
        public static string Sondereinstellungen_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bmT(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Sondereinstellungen&quot; ähnelt.
        /// </summary>
        public static string Sondereinstellungen_Duplicate_2_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bmt(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Sonstige&quot; ähnelt.
        /// </summary>
        public static string Sonstige {
            get {
                return ResourceManager.GetString(beltetra.iid.bmU(), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Azure Credentials testen&quot; ähnelt.
        /// </summary>
        public static string SpecialDeviceConfiguration_Button_TestAzureCredentials {
            get {
                return ResourceManager.GetString(beltetra.iid.bmu(), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Inventarisiere Azure Credentials&quot; ähnelt.
        /// </summary>
        public static string SpecialDeviceConfiguration_CheckEdit_SyncWithAD {
            get {
                return ResourceManager.GetString(beltetra.iid.bmV(), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Azure Credentials&quot; ähnelt.
        /// </summary>
        public static string SpecialDeviceConfiguration_Header_AzureUser {
            get {
                return ResourceManager.GetString(beltetra.iid.bmv(), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Gebe bitte einen gültigen Nutzer zur Inventarisierung an:&quot; ähnelt.
        /// </summary>
        public static string SpecialDeviceConfiguration_Label_InventoryAzureUser {
            get {
                return ResourceManager.GetString(beltetra.iid.bmW(), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Secret:&quot; ähnelt.
        /// </summary>
        public static string SpecialDeviceConfiguration_Label_SecretValue {
            get {
                return ResourceManager.GetString(beltetra.iid.bmw(), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Inventarisiere Azure AD Informationen&quot; ähnelt.
        /// </summary>
        public static string SpecialDeviceConfiguration_Label_SyncAzureInfo {
            get {
                return ResourceManager.GetString(beltetra.iid.bmX(), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Wollen Sie diese Konfiguration wirklich löschen?&quot; ähnelt.
        /// </summary>
        public static string SpecialDeviceConfigurationViewModel_ExecuteDeleteSNMPIPRange_Wollen_Sie_diese_Konfiguration_wirklich_löschen_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bmx(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Sondergeräte&quot; ähnelt.
        /// </summary>
        public static string SpecialDeviceConfigurationViewModel_SpecialDeviceConfigurationViewModel_Standort_Sitemaster_Konfiguration {
            get {
                return ResourceManager.GetString(beltetra.iid.bmY(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Sondergeräte&quot; ähnelt.
        /// </summary>
        public static string SpecialDeviceConfigurationViewModel_SpecialDeviceConfigurationViewModel_Standort_Sitemaster_Konfiguration_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bmy(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Sondergeräte&quot; ähnelt.
        /// </summary>
        public static string SpecialDeviceConfigurationViewModel_SpecialDeviceConfigurationViewModel_Standort_Sitemaster_Konfiguration_Duplicate_1__Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bmZ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Ausnahmeregel entfernen&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsEditView_AusnahmeregelEntfernen {
            get {
                return ResourceManager.GetString(beltetra.iid.bmz(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Ausnahmeregel hinzufügen&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsEditView_AusnahmeregelHinzufügen {
            get {
                return ResourceManager.GetString(beltetra.iid.bNA(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Ausnahmeregelungen speichern&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsEditView_AusnahmeregelnSpeichern {
            get {
                return ResourceManager.GetString(beltetra.iid.bNa(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Ausnahmeregel entfernt&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsEditViewModel_DeleteSpecialProduct_Ausnahmeregel_entfernt {
            get {
                return ResourceManager.GetString(beltetra.iid.bNB(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Ausnahmeregel löschen&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsEditViewModel_DeleteSpecialProduct_Ausnahmeregel_löschen {
            get {
                return ResourceManager.GetString(beltetra.iid.bNb(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Die Ausnahmeregel wurde erfolgreich entfernt.&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsEditViewModel_DeleteSpecialProduct_Die_Ausnahmeregel_wurde_erfolgreich_entfernt_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bNC(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Lösche Ausnahmeregel ...&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsEditViewModel_DeleteSpecialProduct_Lösche_Ausnahmeregel____ {
            get {
                return ResourceManager.GetString(beltetra.iid.bNc(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Wollen Sie wirklich die gewählte Ausnahmeregel löschen?&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsEditViewModel_DeleteSpecialProduct_Wollen_Sie_wirklich_die_gewählte_Ausnahmeregel_löschen_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bND(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Ausnahmeregeln&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsEditViewModel_DisplayName_Ausnahmeregeln {
            get {
                return ResourceManager.GetString(beltetra.iid.bNd(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Ausnahmeregeln für Update - {0}&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsEditViewModel_Initialize_Ausnahmeregeln_für_Update___0_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bNE(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Das Speichern der Ausnahmeregeln war erfolgreich&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsEditViewModel_SaveSettings_Das_Speichern_der_Ausnahmeregeln_war_erfolgreich {
            get {
                return ResourceManager.GetString(beltetra.iid.bNe(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Es ist ein Fehler beim Speichern der Ausnahmeregeln aufgetreten: {0} {1}&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsEditViewModel_SaveSettings_Es_ist_ein_Fehler_beim_Speichern_der_Ausnahmeregeln_aufgetreten__0__1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bNF(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Speichere Ausnahmeregeln ...&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsEditViewModel_SaveSettings_Speichere_Ausnahmeregeln____ {
            get {
                return ResourceManager.GetString(beltetra.iid.bNf(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Speichern erfolgreich&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsEditViewModel_SaveSettings_Speichern_erfolgreich {
            get {
                return ResourceManager.GetString(beltetra.iid.bNG(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Lade Ausnahmeregeln ...&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsEditViewModel_TriggerLoadData_Lade_Ausnahmeregeln____ {
            get {
                return ResourceManager.GetString(beltetra.iid.bNg(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Lade Daten ...&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsEditViewModel_TriggerLoadData_Lade_Daten____ {
            get {
                return ResourceManager.GetString(beltetra.iid.bNH(), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Für die spezielle Update-Regel definierte Module&quot; [rest of string was truncated]&quot;; ähnelt.
        /// </summary>
        public static string SpecialProductSettingSettingsView_AssignmentSettings {
            get {
                return ResourceManager.GetString(beltetra.iid.bNh(), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Kategorie&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingSettingsView_Category {
            get {
                return ResourceManager.GetString(beltetra.iid.bNI(), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Kategoriezuordnung&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingSettingsView_CategoryAssignment {
            get {
                return ResourceManager.GetString(beltetra.iid.bNi(), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Kategorie-Filter&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingSettingsView_CategoryFilter {
            get {
                return ResourceManager.GetString(beltetra.iid.bNJ(), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Bitte wählen Sie eine Kategorie ...&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingSettingsView_CategoryNullText {
            get {
                return ResourceManager.GetString(beltetra.iid.bNj(), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Hier können Sie die Kategorieeinstellungen definieren.&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingSettingsView_CategoryToolTip {
            get {
                return ResourceManager.GetString(beltetra.iid.bNK(), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Kommentar&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingSettingsView_Comment {
            get {
                return ResourceManager.GetString(beltetra.iid.bNk(), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Unternehmenszuordnung&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingSettingsView_CustomerAssignment {
            get {
                return ResourceManager.GetString(beltetra.iid.bNL(), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Standortzuordnung&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingSettingsView_CustomersiteAssignment {
            get {
                return ResourceManager.GetString(beltetra.iid.bNl(), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Gerätezuordnung&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingSettingsView_DeviceAssignment {
            get {
                return ResourceManager.GetString(beltetra.iid.bNM(), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Allgemeine Einstellungen&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingSettingsView_GeneralSettings {
            get {
                return ResourceManager.GetString(beltetra.iid.bNm(), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Global&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingSettingsView_GlobalAssignment {
            get {
                return ResourceManager.GetString(beltetra.iid.bNN(), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;KBF&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingSettingsView_KBFilter {
            get {
                return ResourceManager.GetString(beltetra.iid.bNn(), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;KB-Nummer&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingSettingsView_KBNumber {
            get {
                return ResourceManager.GetString(beltetra.iid.bNO(), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Bitte wählen Sie eine KB-Nummer aus ...&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingSettingsView_KBNumberNullText {
            get {
                return ResourceManager.GetString(beltetra.iid.bNo(), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;SF&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingSettingsView_OptionalUpdateFilter {
            get {
                return ResourceManager.GetString(beltetra.iid.bNP(), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;SF&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingSettingsView_OptionalUpdatesFilter {
            get {
                return ResourceManager.GetString(beltetra.iid.bNp(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Bitte wählen Sie eine Kategorie für diese Ausnahmeregel.&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingSettingsView_SelectCategory {
            get {
                return ResourceManager.GetString(beltetra.iid.bNQ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Bitte wählen Sie ein Update für diese Ausnahmeregel.&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingSettingsView_SelectUpdate {
            get {
                return ResourceManager.GetString(beltetra.iid.bNq(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Server-Einstellung&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingSettingsView_ServerSetting {
            get {
                return ResourceManager.GetString(beltetra.iid.bNR(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Einstellung&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingSettingsView_Setting {
            get {
                return ResourceManager.GetString(beltetra.iid.bNr(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Ausnahmeregeln für Updates&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingSettingsView_SpecialProductSettings {
            get {
                return ResourceManager.GetString(beltetra.iid.bNS(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Titel&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingSettingsView_Title {
            get {
                return ResourceManager.GetString(beltetra.iid.bNs(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Titel-Filter&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingSettingsView_TitleFilter {
            get {
                return ResourceManager.GetString(beltetra.iid.bNT(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;UF&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingSettingsView_UpdateFilter {
            get {
                return ResourceManager.GetString(beltetra.iid.bNt(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Bitte wählen Sie ein Update aus ...&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingSettingsView_UpdateNullText {
            get {
                return ResourceManager.GetString(beltetra.iid.bNU(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Hier können Sie ein Update definieren, auf das diese Ausnahmeregel angewendet werden soll.&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingSettingsView_UpdateToolTip {
            get {
                return ResourceManager.GetString(beltetra.iid.bNu(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Arbeitsstation-Einstellung&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingSettingsView_WorkstationSetting {
            get {
                return ResourceManager.GetString(beltetra.iid.bNV(), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Ausnahmeregel für KB-Nummer ...&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsManagementViewModel_AddNewSpecialProductWithKB_Ausnahmeregel_für_KB_Nummer__ {
            get {
                return ResourceManager.GetString(beltetra.iid.bNv(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Alle getätigten Änderungen und erstellten Ausnahmeregeln wurden gespeichert.&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsManagementViewModel_AllExceptionRulesHaveBeenSaved {
            get {
                return ResourceManager.GetString(beltetra.iid.bNW(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Speichern aller Änderungen und somit auch der extra erstellten Ausnahmeregeln&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsManagementViewModel_CanSaveAllSpecialProduct_SaveToolTip {
            get {
                return ResourceManager.GetString(beltetra.iid.bNw(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Ausnahmeregel entfernen&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsManagementViewModel_DeleteExceptionRules {
            get {
                return ResourceManager.GetString(beltetra.iid.bNX(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Update-Regel löschen&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsManagementViewModel_DeleteUpdateRule {
            get {
                return ResourceManager.GetString(beltetra.iid.bNx(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Ausnahmeregel für Update&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsManagementViewModel_ExceptionRuleForUpdate {
            get {
                return ResourceManager.GetString(beltetra.iid.bNY(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Die Ausnahmeregel wurde gelöscht und wird bei zukünftigen Updates nicht mehr berücksichtigt.&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsManagementViewModel_ExceptionRulesDeleted {
            get {
                return ResourceManager.GetString(beltetra.iid.bNy(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Es wurde eine neue Ausnahmeregel für dieses Update erstellt. Bitte achten Sie auch auf die grauen Ausnahmeregeln.&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsManagementViewModel_ExceptionRulesSaved {
            get {
                return ResourceManager.GetString(beltetra.iid.bNZ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Lade Daten ...&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsManagementViewModel_LoadData_Lade_Daten____ {
            get {
                return ResourceManager.GetString(beltetra.iid.bNz(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Ausnahmeregel speichern&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsManagementViewModel_SaveExceptionRules {
            get {
                return ResourceManager.GetString(beltetra.iid.bnA(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Es wurden nicht alle kritischen Einstellungen gesetzt. Bitte setzten Sie den alle relevanten Einstellungen, bevor Sie eine andere Regel bearbeiten.&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsManagementViewModel_SelectedSpecialProductModel_Es_wurden_nicht_alle_kritischen_Einstellungen_gesetzt__Bitte_setzten_Sie_den_alle_relevanten_Einstellungen__bevor_Sie_eine_andere_Regel_bearbeiten_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bna(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Ausnahmeregel-Management&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsManagementViewModel_SpecialProductSettingsManagementViewModel_Ausnahmeregel_Management {
            get {
                return ResourceManager.GetString(beltetra.iid.bnB(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Ausnahmeregel-Verwaltung&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsManagementViewModel_SpecialProductSettingsManagementViewModel_Ausnahmeregel_Verwaltung {
            get {
                return ResourceManager.GetString(beltetra.iid.bnb(), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Wollen Sie wirklich alle ausgewählten Ausnahmeregeln entfernen?&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsManagementViewModel_WasDelete {
            get {
                return ResourceManager.GetString(beltetra.iid.bnC(), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Ausnahmeregeln bearbeiten&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsOverviewView_EditSpecialProducts {
            get {
                return ResourceManager.GetString(beltetra.iid.bnc(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Lade Daten ...&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsOverviewViewModel_TriggerLoadData_Lade_Daten____ {
            get {
                return ResourceManager.GetString(beltetra.iid.bnD(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Definieren Sie eine Ausnahmeregel, um bestimmte Updates nicht auf allen Maschinen auszurollen.&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsView_AddExceptionRuleWithKbNumber {
            get {
                return ResourceManager.GetString(beltetra.iid.bnd(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Definieren Sie eine Ausnahmeregel, um ein bestimmtes Update nicht auf allen Maschinen auszurollen.&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsView_AddExceptionRuleWithUpdateGuid {
            get {
                return ResourceManager.GetString(beltetra.iid.bnE(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Ausnahmeregeln&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsView_ExceptionRules {
            get {
                return ResourceManager.GetString(beltetra.iid.bne(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Für weitere Informationen, klicken Sie auf das Diagram&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsView_Für_weitere_Informationen__klicken_Sie_auf_das_Diagram {
            get {
                return ResourceManager.GetString(beltetra.iid.bnF(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Patch-Zusammenfassung&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsView_PatchZusammenfassung {
            get {
                return ResourceManager.GetString(beltetra.iid.bnf(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Speichern der Ausnahmeregelungen&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsView_SpeichernDerAusnahmeregelungen {
            get {
                return ResourceManager.GetString(beltetra.iid.bnG(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;{0} Geräte&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsView_TV0Geräte {
            get {
                return ResourceManager.GetString(beltetra.iid.bng(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Ausnahmeregel hinzufügen&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsViewModel_AddNewRule {
            get {
                return ResourceManager.GetString(beltetra.iid.bnH(), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Bei dem Laden von informationsrelevanten Daten ist ein Fehler aufgetreten: {0} {1}&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsViewModel_CreateChartForSelectedUpdate_BeimLadenVonInformationsrelevantenDatenIstEinFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.bnh(), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Fehler&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsViewModel_CreateChartForSelectedUpdate_Error {
            get {
                return ResourceManager.GetString(beltetra.iid.bnI(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Installation steht aus.&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsViewModel_CreateChartForSelectedUpdate_InstallationAusstehend {
            get {
                return ResourceManager.GetString(beltetra.iid.bni(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Installiert&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsViewModel_CreateChartForSelectedUpdate_Installiert {
            get {
                return ResourceManager.GetString(beltetra.iid.bnJ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Lade Diagramm ...&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsViewModel_CreateChartForSelectedUpdate_Lade_Diagramm____ {
            get {
                return ResourceManager.GetString(beltetra.iid.bnj(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Nicht installiert&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsViewModel_CreateChartForSelectedUpdate_NichtInstalliert {
            get {
                return ResourceManager.GetString(beltetra.iid.bnK(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Beim Speichern ist folgender Fehler aufgetreten: {0} {1}&quot; [rest of string was truncated]&quot;; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsViewModel_SaveSettings_BeimSpeichernIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.bnk(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Die Ausnahmeregelungen wurden erfolgreich gespeichert.&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsViewModel_SaveSettings_DieAusnahmeregelungenWurdenErfolgreichGespeichert {
            get {
                return ResourceManager.GetString(beltetra.iid.bnL(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Bereite die Daten auf ...&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsViewModel_SetLoadingText_Bereite_die_Daten_auf_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bnl(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Freigaben werden geprüft ...&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsViewModel_SetLoadingText_Freigaben_werden_geprüft_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bnM(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Validierung mit Microsoft&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsViewModel_SetLoadingText_Validierung_mit_Microsoft {
            get {
                return ResourceManager.GetString(beltetra.iid.bnm(), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;WSUS-Katalog-Update wird durchgeführt.&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsViewModel_SetLoadingText_Wsus_Katalog_wird_aktualisiert {
            get {
                return ResourceManager.GetString(beltetra.iid.bnN(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Lade Update-Daten der Geräte ...&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsViewModel_TriggerLoadData_Lade_Update_Daten_der_Geräte {
            get {
                return ResourceManager.GetString(beltetra.iid.bnn(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Lade Informationen zum Update ...&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsViewModel_TriggerLoadData_Lade_Update_Daten_der_Geräte_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bnO(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Lade Verteilungssperren ...&quot; ähnelt.
        /// </summary>
        public static string SpecialProductSettingsViewModel_TriggerLoadData_Lade_Update_Daten_der_Geräte_Duplicate_1__Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bno(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Speicher und Autostart prüfen&quot; ähnelt.
        /// </summary>
        public static string Speicher_und_Autostart_pruefen {
            get {
                return ResourceManager.GetString(beltetra.iid.bnP(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Speichern&quot; ähnelt.
        /// </summary>
        public static string Speichern {
            get {
                return ResourceManager.GetString(beltetra.iid.bnp(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Speicherort&quot; ähnelt.
        /// </summary>
        public static string Speicherort {
            get {
                return ResourceManager.GetString(beltetra.iid.bnQ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Sprache&quot; ähnelt.
        /// </summary>
        public static string Sprache {
            get {
                return ResourceManager.GetString(beltetra.iid.bnq(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Anzahl überprüfter Zeilen&quot; ähnelt.
        /// </summary>
        public static string SqlCheckOutputResultDetailsView_AnzahlÜberprüfterZeilen {
            get {
                return ResourceManager.GetString(beltetra.iid.bnR(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Verbrauchte Zeit&quot; ähnelt.
        /// </summary>
        public static string SqlCheckOutputResultDetailsView_VerbrauchteZeit {
            get {
                return ResourceManager.GetString(beltetra.iid.bnr(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Zeit bis Timeout&quot; ähnelt.
        /// </summary>
        public static string SqlCheckOutputResultDetailsView_ZeitBisTimeout {
            get {
                return ResourceManager.GetString(beltetra.iid.bnS(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;SQL-Check-Details&quot; ähnelt.
        /// </summary>
        public static string SqlCheckOutputResultDetailsViewModel_SqlCheckOutputResultDetailsViewModel_SQLCheckDetails {
            get {
                return ResourceManager.GetString(beltetra.iid.bns(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Größe MB&quot; ähnelt.
        /// </summary>
        public static string SQLDatabaseTreeItemViewModel_Columns_GrößeInMB {
            get {
                return ResourceManager.GetString(beltetra.iid.bnT(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Letztes Backup Datum vom SQL-Server&quot; ähnelt.
        /// </summary>
        public static string SQLDatabaseTreeItemViewModel_Columns_LetztesBackupDatumVomSQLServer {
            get {
                return ResourceManager.GetString(beltetra.iid.bnt(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Eigenschaften&quot; ähnelt.
        /// </summary>
        public static string SQLInstanceTreeItemViewModel_Columns_Properties {
            get {
                return ResourceManager.GetString(beltetra.iid.bnU(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Lösche Instanz&quot; ähnelt.
        /// </summary>
        public static string SQLInstanceTreeItemViewModel_DeleteChildren_LöscheInstanz {
            get {
                return ResourceManager.GetString(beltetra.iid.bnu(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Wollen Sie diese Instanz wirklich unwiederruflich löschen?&quot; ähnelt.
        /// </summary>
        public static string SQLInstanceTreeItemViewModel_DeleteChildren_WollenSieDieseInstanzWirklichUnwiederruflichLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.bnV(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Instanz löschen&quot; ähnelt.
        /// </summary>
        public static string SQLInstanceTreeItemViewModel_SQLInstanceTreeItemViewModel_InstanzLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.bnv(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Das Datenfile hat keine feste Dateiegröße und keine AutoGrowth-Value.&quot; ähnelt.
        /// </summary>
        public static string SqlSettings_AutogrowthRight {
            get {
                return ResourceManager.GetString(beltetra.iid.bnW(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Das Datenfile hat eine feste Dateiegröße oder den AutoGrowth-Value 0&quot; ähnelt.
        /// </summary>
        public static string SqlSettings_AutogrowthWrong {
            get {
                return ResourceManager.GetString(beltetra.iid.bnw(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Auf Wunsch auf false gesetzt&quot; ähnelt.
        /// </summary>
        public static string SqlSettings_ChangedInFalse {
            get {
                return ResourceManager.GetString(beltetra.iid.bnX(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Auf Wunsch auf true gesetzt&quot; ähnelt.
        /// </summary>
        public static string SqlSettings_ChangedToTrue {
            get {
                return ResourceManager.GetString(beltetra.iid.bnx(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Compatibility-level 2017&quot; ähnelt.
        /// </summary>
        public static string SqlSettings_CompatibilityLevel2017 {
            get {
                return ResourceManager.GetString(beltetra.iid.bnY(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Compatibility-level Server 2008&quot; ähnelt.
        /// </summary>
        public static string SqlSettings_CompatibilityLevelServer2008 {
            get {
                return ResourceManager.GetString(beltetra.iid.bny(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Compatibility-level Server 2012&quot; ähnelt.
        /// </summary>
        public static string SqlSettings_CompatibilityLevelServer2012 {
            get {
                return ResourceManager.GetString(beltetra.iid.bnZ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Compatibility-level Server 2014&quot; ähnelt.
        /// </summary>
        public static string SqlSettings_CompatibilityLevelServer2014 {
            get {
                return ResourceManager.GetString(beltetra.iid.bnz(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Compatibility-level Server 2016&quot; ähnelt.
        /// </summary>
        public static string SqlSettings_CompatibilityLevelServer2016 {
            get {
                return ResourceManager.GetString(beltetra.iid.bOA(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Compatibility-level Server 2019&quot; ähnelt.
        /// </summary>
        public static string SqlSettings_CompatibilityLevelServer2019 {
            get {
                return ResourceManager.GetString(beltetra.iid.bOa(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;in einer unbekannten Version (Server möglicherweise offline)&quot; ähnelt.
        /// </summary>
        public static string SqlSettings_CompatibilityLevelServerunknown {
            get {
                return ResourceManager.GetString(beltetra.iid.bOB(), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;CostThresholdForParallelism - Status&quot; ähnelt.
        /// </summary>
        public static string SqlSettings_CostThresholdForParallelism_Cores {
            get {
                return ResourceManager.GetString(beltetra.iid.bOb(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;DefaultValue 0&quot; ähnelt.
        /// </summary>
        public static string SqlSettings_DefaultValue_0 {
            get {
                return ResourceManager.GetString(beltetra.iid.bOC(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;DefaultValue 5&quot; ähnelt.
        /// </summary>
        public static string SqlSettings_DefaultValue_5 {
            get {
                return ResourceManager.GetString(beltetra.iid.bOc(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Loading...&quot; ähnelt.
        /// </summary>
        public static string SqlSettings_LoadingData {
            get {
                return ResourceManager.GetString(beltetra.iid.bOD(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;MaxDegreeOfParallelism - Parrallele Kerne&quot; ähnelt.
        /// </summary>
        public static string SqlSettings_MaxDegreeOfParallelism_ParrallelCores {
            get {
                return ResourceManager.GetString(beltetra.iid.bOd(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;MaxServerMemory - Statuszeile2&quot; ähnelt.
        /// </summary>
        public static string SqlSettings_MaxServerMemoryP1 {
            get {
                return ResourceManager.GetString(beltetra.iid.bOE(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;MaxServerMemory - Statuszeile1&quot; ähnelt.
        /// </summary>
        public static string SqlSettings_MaxServerMemoryP2 {
            get {
                return ResourceManager.GetString(beltetra.iid.bOe(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Recovery-Model - Sie benötigen einen Wartungsplan für die Transaktionslog-Datensicherung&quot; ähnelt.
        /// </summary>
        public static string SqlSettings_RecoveryModel_NeedGoodMaintenanceSchedule {
            get {
                return ResourceManager.GetString(beltetra.iid.bOF(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Recovery-Model - Dieses Recovery-Modell ist kein Standard&quot; ähnelt.
        /// </summary>
        public static string SqlSettings_RecoveryModel_Other {
            get {
                return ResourceManager.GetString(beltetra.iid.bOf(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Recovery-Model - Einfaches Wiederherstellungsmodell verwendet: nicht empfohlen.&quot; ähnelt.
        /// </summary>
        public static string SqlSettings_RecoveryModel_Simple {
            get {
                return ResourceManager.GetString(beltetra.iid.bOG(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;SettingStay&quot; ähnelt.
        /// </summary>
        public static string SqlSettings_SettingStay {
            get {
                return ResourceManager.GetString(beltetra.iid.bOg(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Recovery-Model - Größe der 10 grössten Tabellen&quot; ähnelt.
        /// </summary>
        public static string SqlSettings_SizeOf10BiggestTables {
            get {
                return ResourceManager.GetString(beltetra.iid.bOH(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Sys.Size - LogDatei gegenüber DataDatei wahrscheinlich zu (falsch)groß&quot; ähnelt.
        /// </summary>
        public static string SqlSettings_SysSize_Log40 {
            get {
                return ResourceManager.GetString(beltetra.iid.bOh(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Sys.Size - LogDatei gegenüber DataDatei richtig konfiguriert.&quot; ähnelt.
        /// </summary>
        public static string SqlSettings_SysSize_Log50 {
            get {
                return ResourceManager.GetString(beltetra.iid.bOI(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Sys.Size - Datei ist nicht wirklich in der Logdatei&quot; ähnelt.
        /// </summary>
        public static string SqlSettings_SysSize_LogRight {
            get {
                return ResourceManager.GetString(beltetra.iid.bOi(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Sys.Size - KB Data und KB Log&quot; ähnelt.
        /// </summary>
        public static string SqlSettings_SysSize_Size_Log {
            get {
                return ResourceManager.GetString(beltetra.iid.bOJ(), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;SSL&quot; ähnelt.
        /// </summary>
        public static string SSL {
            get {
                return ResourceManager.GetString(beltetra.iid.bOj(), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;SSL verwenden&quot; ähnelt.
        /// </summary>
        public static string SSL_verwenden {
            get {
                return ResourceManager.GetString(beltetra.iid.bOK(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;(empfohlen)&quot; ähnelt.
        /// </summary>
        public static string SSL_verwenden_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bOk(), resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Verbleibende Tage&quot; ähnelt.
        /// </summary>
        public static string SslCheckOutputResultDetailsView_RemainingDays {
            get {
                return ResourceManager.GetString(beltetra.iid.bOL(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Verbleibende Tage (Error-Limit)&quot; ähnelt.
        /// </summary>
        public static string SslCheckOutputResultDetailsView_VerbleibendeTageErrorLimit {
            get {
                return ResourceManager.GetString(beltetra.iid.bOl(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Verbleibende Tage (Warning-Limit)&quot; ähnelt.
        /// </summary>
        public static string SslCheckOutputResultDetailsView_VerbleibendeTageWarningLimit {
            get {
                return ResourceManager.GetString(beltetra.iid.bOM(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;SSL-Check-Details&quot; ähnelt.
        /// </summary>
        public static string SslCheckOutputResultDetailsViewModel_SslCheckOutputResultDetailsViewModel_SSLCheckDetails {
            get {
                return ResourceManager.GetString(beltetra.iid.bOm(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Letzter angemeldeter User&quot; ähnelt.
        /// </summary>
        public static string StandardViewView_LetzerAngemeldeterUser {
            get {
                return ResourceManager.GetString(beltetra.iid.bON(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Standardwert&quot; ähnelt.
        /// </summary>
        public static string Standardwert {
            get {
                return ResourceManager.GetString(beltetra.iid.bOn(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Die DocuBoard ist gesperrt. Bitte geben Sie das Passwort für den Benutzer ein oder melden sich mit einem anderen Konto an.&quot; ähnelt.
        /// </summary>
        public static string StandardWindowEventHandler_DieBrimeVanIstGesperrtBitteGebenSieDasPasswortFürDenBenutzerEinOderMeldenSieSichMitEinemAnderenKontoAn {
            get {
                return ResourceManager.GetString(beltetra.iid.bOO(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;AKTIV&quot; ähnelt.
        /// </summary>
        public static string StandardWindowStyle_AKTIV {
            get {
                return ResourceManager.GetString(beltetra.iid.bOo(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Hilfe&quot; ähnelt.
        /// </summary>
        public static string StandardWindowStyle_Hilfe {
            get {
                return ResourceManager.GetString(beltetra.iid.bOP(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;INAKTIV&quot; ähnelt.
        /// </summary>
        public static string StandardWindowStyle_INAKTIV {
            get {
                return ResourceManager.GetString(beltetra.iid.bOp(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Passwort&quot; ähnelt.
        /// </summary>
        public static string StandardWindowStyle_Password {
            get {
                return ResourceManager.GetString(beltetra.iid.bOQ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Falsches Passwort!&quot; ähnelt.
        /// </summary>
        public static string StandardWindowStyle_PasswordIncorrect {
            get {
                return ResourceManager.GetString(beltetra.iid.bOq(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Entsperren&quot; ähnelt.
        /// </summary>
        public static string StandardWindowStyle_Unlock {
            get {
                return ResourceManager.GetString(beltetra.iid.bOR(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Standort&quot; ähnelt.
        /// </summary>
        public static string Standort {
            get {
                return ResourceManager.GetString(beltetra.iid.bOr(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Standort verschieben ...&quot; ähnelt.
        /// </summary>
        public static string Standort_verschieben {
            get {
                return ResourceManager.GetString(beltetra.iid.bOS(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Standorte&quot; ähnelt.
        /// </summary>
        public static string Standorte {
            get {
                return ResourceManager.GetString(beltetra.iid.bOs(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Standort hinzufügen&quot; ähnelt.
        /// </summary>
        public static string StandortHinzufügen {
            get {
                return ResourceManager.GetString(beltetra.iid.bOT(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Standort löschen ...&quot; ähnelt.
        /// </summary>
        public static string StandortLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.bOt(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Start Datum&quot; ähnelt.
        /// </summary>
        public static string StartDatum {
            get {
                return ResourceManager.GetString(beltetra.iid.bOU(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Starten&quot; ähnelt.
        /// </summary>
        public static string Starten {
            get {
                return ResourceManager.GetString(beltetra.iid.bOu(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Nur ausgewählte Ports scannen&quot; ähnelt.
        /// </summary>
        public static string StartNetworkScanInstance_NurAusgewähltePortsScannen {
            get {
                return ResourceManager.GetString(beltetra.iid.bOV(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Startzeitpunkt&quot; ähnelt.
        /// </summary>
        public static string Startzeitpunkt {
            get {
                return ResourceManager.GetString(beltetra.iid.bOv(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Status&quot; ähnelt.
        /// </summary>
        public static string Status {
            get {
                return ResourceManager.GetString(beltetra.iid.bt(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Status-Filter&quot; ähnelt.
        /// </summary>
        public static string StatusFilter {
            get {
                return ResourceManager.GetString(beltetra.iid.bOW(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Abgebrochen&quot; ähnelt.
        /// </summary>
        public static string StatusItemViewModel_StartInventory_Abgebrochen {
            get {
                return ResourceManager.GetString(beltetra.iid.bOw(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Fortschritt&quot; ähnelt.
        /// </summary>
        public static string StatusView_Fortschritt {
            get {
                return ResourceManager.GetString(beltetra.iid.bOX(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Starten&quot; ähnelt.
        /// </summary>
        public static string StatusView_Starten {
            get {
                return ResourceManager.GetString(beltetra.iid.bOx(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Aufgabe wird ausgeführt&quot; ähnelt.
        /// </summary>
        public static string StatusViewModel_RunParallel_AufgabeWirdAusgeführt {
            get {
                return ResourceManager.GetString(beltetra.iid.bOY(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;Fehler im WizardEndAction!&quot; ähnelt.
        /// </summary>
        public static string StatusViewModel_RunParallel_ErrorInWizardEndAction {
            get {
                return ResourceManager.GetString(beltetra.iid.bOy(), resourceCulture);
            }
        }
    }
}
