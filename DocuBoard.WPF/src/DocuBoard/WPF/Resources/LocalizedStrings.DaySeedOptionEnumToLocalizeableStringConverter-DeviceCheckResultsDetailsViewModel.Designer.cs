namespace DocuBoard.WPF.Resources {
    using System;
    
    
    public partial class LocalizedStrings {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 1. ähnelt.
        /// </summary>
        public static string DaySeedOptionEnumToLocalizeableStringConverter_Convert_Ersten {
            get {
                // Each getter looks the key up again on every read, so a change of resourceCulture
                // shows up on the next access. A key with no entry in any culture returns null
                // rather than throwing.
                return ResourceManager.GetString("DaySeedOptionEnumToLocalizeableStringConverter_Convert_Ersten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die letzten ähnelt.
        /// </summary>
        public static string DaySeedOptionEnumToLocalizeableStringConverter_Convert_Letzten {
            get {
                return ResourceManager.GetString("DaySeedOptionEnumToLocalizeableStringConverter_Convert_Letzten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 4. ähnelt.
        /// </summary>
        public static string DaySeedOptionEnumToLocalizeableStringConverter_Convert_Vierten {
            get {
                return ResourceManager.GetString("DaySeedOptionEnumToLocalizeableStringConverter_Convert_Vierten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 2. ähnelt.
        /// </summary>
        public static string DaySeedOptionEnumToLocalizeableStringConverter_Convert_Zweiten {
            get {
                return ResourceManager.GetString("DaySeedOptionEnumToLocalizeableStringConverter_Convert_Zweiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Deaktiviert ähnelt.
        /// </summary>
        public static string Deaktiviert {
            get {
                return ResourceManager.GetString("Deaktiviert", resourceCulture);
            }
        }
        
        /// <summary>
        /// No summary is given here. The value comes only from the resource entry named
        /// "DeepRayDescription".
        /// </summary>
        public static string DeepRayDescription {
            get {
                return ResourceManager.GetString("DeepRayDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Standard ähnelt.
        /// </summary>
        public static string DefaultCategory {
            get {
                return ResourceManager.GetString("DefaultCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Standardansprechpartner ähnelt.
        /// </summary>
        public static string DefaultContactPersonToTooltipConverter_Convert_StandardAnsprechpartner {
            get {
                return ResourceManager.GetString("DefaultContactPersonToTooltipConverter_Convert_StandardAnsprechpartner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vertretung für Standardansprechpartner ähnelt.
        /// </summary>
        public static string DefaultContactPersonToTooltipConverter_Convert_VertretungFürStandardAnsprechpartner {
            get {
                return ResourceManager.GetString("DefaultContactPersonToTooltipConverter_Convert_VertretungFürStandardAnsprechpartner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datei speichern unter ähnelt.
        /// </summary>
        public static string DefaultViewerView_DateiSpeichernUnter {
            get {
                return ResourceManager.GetString("DefaultViewerView_DateiSpeichernUnter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Leider ist uns dieses Dateiformat nicht bekannt ähnelt.
        /// </summary>
        public static string DefaultViewerView_LeiderIstUnsDiesesDateiformatNichtBekannt {
            get {
                return ResourceManager.GetString("DefaultViewerView_LeiderIstUnsDiesesDateiformatNichtBekannt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verzögerung ähnelt.
        /// </summary>
        public static string DelayCategory {
            get {
                return ResourceManager.GetString("DelayCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verzögerung in Tagen ähnelt.
        /// </summary>
        public static string DelayInDays {
            get {
                return ResourceManager.GetString("DelayInDays", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key has its own entry, separate from
        /// DeleteChildren_WollenSieWirklichAlleGerätUnwiederruflichLöschen. Editing the text of one
        /// does not change the other.
        /// </summary>
        public static string DeleteAllChildren_WollenSieWirklichAlleGeräteUnwiderruflichLöschen {
            get {
                return ResourceManager.GetString("DeleteAllChildren_WollenSieWirklichAlleGeräteUnwiderruflichLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeleteCheckResultsCommand ähnelt.
        /// </summary>
        public static string DeleteCheckResultsCommand {
            get {
                return ResourceManager.GetString("DeleteCheckResultsCommand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie wirklich alle Backup-Daten 
        ///unwiederruflich löschen? ähnelt.
        /// </summary>
        public static string DeleteChildren_BackupDatenLöschen {
            get {
                return ResourceManager.GetString("DeleteChildren_BackupDatenLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie wirklich alle Berechtigungsanalyse-Daten 
        ///unwiederruflich löschen? ähnelt.
        /// </summary>
        public static string DeleteChildren_BerchtigungsanalyseDatenLöschen {
            get {
                return ResourceManager.GetString("DeleteChildren_BerchtigungsanalyseDatenLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gerät löschen ähnelt.
        /// </summary>
        public static string DeleteChildren_LöscheGerät {
            get {
                return ResourceManager.GetString("DeleteChildren_LöscheGerät", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie wirklich alle Backup-Daten unwiederruflich löschen? ähnelt.
        /// </summary>
        public static string DeleteChildren_WollenSieWirklichAlleBackupDatenUnwiederruflichLöschen {
            get {
                return ResourceManager.GetString("DeleteChildren_WollenSieWirklichAlleBackupDatenUnwiederruflichLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie wirklich alle Berechtigungsanalyse-Daten unwiederruflich löschen? ähnelt.
        /// </summary>
        public static string DeleteChildren_WollenSieWirklichAlleBerechtigungsanalyseDatenUnwiederruflichLöschen {
            get {
                return ResourceManager.GetString("DeleteChildren_WollenSieWirklichAlleBerechtigungsanalyseDatenUnwiederruflichLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie wirklich alle Gerät unwiederruflich löschen? ähnelt.
        /// </summary>
        public static string DeleteChildren_WollenSieWirklichAlleGerätUnwiederruflichLöschen {
            // The property name spells "Unwiederruflich" but the lookup key spells
            // "Unwiderruflich". Renaming one to match the other changes which resource entry is
            // read.
            get {
                return ResourceManager.GetString("DeleteChildren_WollenSieWirklichAlleGerätUnwiderruflichLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeleteDevice_EsIstFolgenderFehlerBeimLöschenDesGerätesAufgetreten01 ähnelt.
        /// </summary>
        public static string DeleteDevice_EsIstFolgenderFehlerBeimLöschenDesGerätesAufgetreten01 {
            // The "01" suffix matches a format text with placeholders. Callers passing it to
            // string.Format must supply at least two arguments, or formatting throws
            // FormatException.
            get {
                return ResourceManager.GetString("DeleteDevice_EsIstFolgenderFehlerBeimLöschenDesGerätesAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie wirklich dieses Gerät unwiderruflich löschen? ähnelt.
        /// </summary>
        public static string DeleteDevice_WollenSieDiesesGerätWirklichUnwiderruflichLöschen {
            get {
                return ResourceManager.GetString("DeleteDevice_WollenSieDiesesGerätWirklichUnwiderruflichLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ja, Gerät unwiderruflich löschen ähnelt.
        /// </summary>
        public static string DeleteDeviceConfirmationView_Ja_Gerät_Unwiderruflich_Löschen {
            get {
                return ResourceManager.GetString("DeleteDeviceConfirmationView_Ja_Gerät_Unwiderruflich_Löschen", resourceCulture);
            }
        }
        
        /// <summary>
        /// No summary is given here. The text comes from the "DeleteExceptionRule" entry for the
        /// current culture.
        /// </summary>
        public static string DeleteExceptionRule {
            get {
                return ResourceManager.GetString("DeleteExceptionRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Quarantäne leeren ähnelt.
        /// </summary>
        public static string DeleteFromQuarantine {
            get {
                return ResourceManager.GetString("DeleteFromQuarantine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lösche Informations ähnelt.
        /// </summary>
        public static string DeleteInformations_Lösche {
            get {
                return ResourceManager.GetString("DeleteInformations_Lösche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wirklich Löschen? ähnelt.
        /// </summary>
        public static string DeleteInformations_WirklichLöschen {
            get {
                return ResourceManager.GetString("DeleteInformations_WirklichLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie wirklich alle {0} unwiederruflich löschen? ähnelt.
        /// </summary>
        public static string DeleteInformations_WollenSie0WirklichUnwiederruflichLöschen {
            // The text holds "{0}", so it is meant for string.Format with one argument. For
            // example, an argument of "Inventardaten" fills the gap in the question.
            get {
                return ResourceManager.GetString("DeleteInformations_WollenSie0WirklichUnwiederruflichLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die In dem zu löschenden Baum sind auf untergeordneten Ebenen noch weitere Bestände vorhanden. Wollen Sie wirklich alle Bestände unwiederruflich löschen? ähnelt.
        /// </summary>
        public static string DeleteInventory_InDemZuLöschendenBaumSindAuf {
            get {
                return ResourceManager.GetString("DeleteInventory_InDemZuLöschendenBaumSindAuf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie wirklich alle Inventardaten unwiederruflich löschen? ähnelt.
        /// </summary>
        public static string DeleteInventory_WollenSieWirklichAlleInventardatenUnwiederruflichLöschen {
            get {
                return ResourceManager.GetString("DeleteInventory_WollenSieWirklichAlleInventardatenUnwiederruflichLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeleteModel_BeimLöschenDesModellsIstFolgenderFehlerAufgetreten01 ähnelt.
        /// </summary>
        public static string DeleteModel_BeimLöschenDesModellsIstFolgenderFehlerAufgetreten01 {
            // This is a format text like the other keys ending in "01". Both placeholder arguments
            // must be supplied when it is formatted.
            get {
                return ResourceManager.GetString("DeleteModel_BeimLöschenDesModellsIstFolgenderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paket löschen ähnelt.
        /// </summary>
        public static string DeletePackage {
            get {
                return ResourceManager.GetString("DeletePackage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paket löschen ähnelt.
        /// </summary>
        public static string DeletePackage_Duplicate_1_ {
            // The "_Duplicate_1_" key is a separate entry that currently reads the same as
            // DeletePackage. Translations can drift apart if only one entry is edited.
            get {
                return ResourceManager.GetString("DeletePackage_Duplicate_1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Richtlinie löschen ähnelt.
        /// </summary>
        public static string DeletePolicy {
            get {
                return ResourceManager.GetString("DeletePolicy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie dieses Backup-Produkt wirklich unwiderruflich löschen? ähnelt.
        /// </summary>
        public static string DeleteProduct_WollenSieDiesesBackupProduktWirklichUnwiederruflichLöschen {
            // The property name spells "Unwiederruflich" but the key spells "Unwiderruflich". The
            // key is the spelling that must exist in the resource file.
            get {
                return ResourceManager.GetString("DeleteProduct_WollenSieDiesesBackupProduktWirklichUnwiderruflichLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entwurf löschen ähnelt.
        /// </summary>
        public static string DeleteShape {
            get {
                return ResourceManager.GetString("DeleteShape", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entwurf löschen ähnelt.
        /// </summary>
        public static string DeleteShape_Duplicate_1_ {
            // This is a separate entry with the same current text as DeleteShape.
            get {
                return ResourceManager.GetString("DeleteShape_Duplicate_1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entwurf löschen ähnelt.
        /// </summary>
        public static string DeleteShape_Duplicate_2_ {
            // This is a second duplicate of DeleteShape, stored under its own key.
            get {
                return ResourceManager.GetString("DeleteShape_Duplicate_2_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Version löschen ähnelt.
        /// </summary>
        public static string DeleteVersion {
            get {
                return ResourceManager.GetString("DeleteVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Version löschen ähnelt.
        /// </summary>
        public static string DeleteVersion_Duplicate_1_ {
            // This key duplicates the text of DeleteVersion under a separate entry.
            get {
                return ResourceManager.GetString("DeleteVersion_Duplicate_1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Software auf dem Gerät ähnelt.
        /// </summary>
        public static string DeploymentJobHistory_AllPackagesOnDevice {
            get {
                return ResourceManager.GetString("DeploymentJobHistory_AllPackagesOnDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neueste Version ähnelt.
        /// </summary>
        public static string DeploymentJobHistory_LatestVersion {
            get {
                return ResourceManager.GetString("DeploymentJobHistory_LatestVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Jede Software auf dem Gerät installiert, die derzeit auf den ausgewählten Geräten veraltet ist ähnelt.
        /// </summary>
        public static string DeploymentJobHistory_UpgradeFinished {
            get {
                return ResourceManager.GetString("DeploymentJobHistory_UpgradeFinished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Jede Software auf dem Gerät installiert, die derzeit auf den ausgewählten Geräten veraltet ist und deren Installation fehlgeschlagen ist ähnelt.
        /// </summary>
        public static string DeploymentJobHistory_UpgradeFinishedWithError {
            get {
                return ResourceManager.GetString("DeploymentJobHistory_UpgradeFinishedWithError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Kunden ähnelt.
        /// </summary>
        public static string DeploymentJobManagementView_AlleKunden {
            get {
                return ResourceManager.GetString("DeploymentJobManagementView_AlleKunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Direkt installieren ähnelt.
        /// </summary>
        public static string DeploymentJobManagementView_DirektInstallieren {
            get {
                return ResourceManager.GetString("DeploymentJobManagementView_DirektInstallieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Software Jobvorlagen ähnelt.
        /// </summary>
        public static string DeploymentJobManagementView_JobVorlagen {
            get {
                return ResourceManager.GetString("DeploymentJobManagementView_JobVorlagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kundenauswahl ähnelt.
        /// </summary>
        public static string DeploymentJobManagementView_Kundenauswahl {
            get {
                return ResourceManager.GetString("DeploymentJobManagementView_Kundenauswahl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Software Jobs ähnelt.
        /// </summary>
        public static string DeploymentJobManagementView_LaufendeJobs {
            get {
                return ResourceManager.GetString("DeploymentJobManagementView_LaufendeJobs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Spezielle Kunde ähnelt.
        /// </summary>
        public static string DeploymentJobManagementView_SpeziellerKunde {
            get {
                return ResourceManager.GetString("DeploymentJobManagementView_SpeziellerKunde", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlagen bearbeiten ähnelt.
        /// </summary>
        public static string DeploymentJobManagementView_VorlagenBearbeiten {
            get {
                return ResourceManager.GetString("DeploymentJobManagementView_VorlagenBearbeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstellt am ähnelt.
        /// </summary>
        public static string DeploymentJobTemplateView_ErstelltAm {
            get {
                return ResourceManager.GetString("DeploymentJobTemplateView_ErstelltAm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlage ähnelt.
        /// </summary>
        public static string DeploymentJobTemplateView_Vorlage {
            get {
                return ResourceManager.GetString("DeploymentJobTemplateView_Vorlage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlage bearbeiten ähnelt.
        /// </summary>
        public static string DeploymentJobTemplateView_VorlageBearbeiten {
            get {
                return ResourceManager.GetString("DeploymentJobTemplateView_VorlageBearbeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlage kopieren ähnelt.
        /// </summary>
        public static string DeploymentJobTemplateView_VorlageKopieren {
            get {
                return ResourceManager.GetString("DeploymentJobTemplateView_VorlageKopieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentJobTemplateViewModel_CopyJobTemplate___copy_ ähnelt.
        /// </summary>
        public static string DeploymentJobTemplateViewModel_CopyJobTemplate___copy_ {
            // The summary repeats the key, so the resource value is not shown here. Read the
            // resource file before relying on its content.
            get {
                return ResourceManager.GetString("DeploymentJobTemplateViewModel_CopyJobTemplate___copy_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie die Vorlage wirklich löschen? ähnelt.
        /// </summary>
        public static string DeploymentJobTemplateViewModel_DeleteJobTemplate_Wollen_Sie_die_Vorlage_wirklich_löschen_ {
            get {
                // The key is split across two literals and joined at compile time. The trailing
                // "_" belongs to the key.
                return ResourceManager.GetString("DeploymentJobTemplateViewModel_DeleteJobTemplate_Wollen_Sie_die_Vorlage_wirklich_löschen" +
                        "_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentJobTemplateViewModel_DeleteJobTemplateAssignedPackages_EsIstFolgenderFehlerBeimEntfernenVonPaketeAufgetreten01 ähnelt.
        /// </summary>
        public static string DeploymentJobTemplateViewModel_DeleteJobTemplateAssignedPackages_EsIstFolgenderFehlerBeimEntfernenVonPaketeAufgetreten01 {
            get {
                // The two literals form one key at compile time. The "01" suffix means the text
                // expects two format arguments.
                return ResourceManager.GetString("DeploymentJobTemplateViewModel_DeleteJobTemplateAssignedPackages_EsIstFolgenderFehlerBe" +
                        "imEntfernenVonPaketeAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentJobTemplateViewModel_LoadJobAssignedPackages_EsIstFolgenderFehlerBeimLadenDerDazugehörigenSoftwareAufgetreten01 ähnelt.
        /// </summary>
        public static string DeploymentJobTemplateViewModel_LoadJobAssignedPackages_EsIstFolgenderFehlerBeimLadenDerDazugehörigenSoftwareAufgetreten01 {
            get {
                return ResourceManager.GetString("DeploymentJobTemplateViewModel_LoadJobAssignedPackages_EsIstFolgenderFehlerBeimLadenDer" +
                        "DazugehörigenSoftwareAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentJobTemplateViewModel_LoadJobTemplates_EsIstFolgenderFehlerBeimLadenDerVorlagenAufgetreten01 ähnelt.
        /// </summary>
        public static string DeploymentJobTemplateViewModel_LoadJobTemplates_EsIstFolgenderFehlerBeimLadenDerVorlagenAufgetreten01 {
            get {
                return ResourceManager.GetString("DeploymentJobTemplateViewModel_LoadJobTemplates_EsIstFolgenderFehlerBeimLadenDerVorlage" +
                        "nAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue Vorlage ähnelt.
        /// </summary>
        public static string DeploymentJobTemplateViewModel_NewJobTemplate_NeueVorlage {
            get {
                return ResourceManager.GetString("DeploymentJobTemplateViewModel_NewJobTemplate_NeueVorlage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentJobTemplateViewModel_SaveDeployableJob_EsIstFolgenderFehlerBeimSpeichernDerPaketeZurVorlageAufgetreten01 ähnelt.
        /// </summary>
        public static string DeploymentJobTemplateViewModel_SaveDeployableJob_EsIstFolgenderFehlerBeimSpeichernDerPaketeZurVorlageAufgetreten01 {
            get {
                return ResourceManager.GetString("DeploymentJobTemplateViewModel_SaveDeployableJob_EsIstFolgenderFehlerBeimSpeichernDerPa" +
                        "keteZurVorlageAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentJobTemplateViewModel_SaveDeployableJob_EsIstFolgenderFehlerBeimSpeichernDerVorlageAufgetreten01 ähnelt.
        /// </summary>
        public static string DeploymentJobTemplateViewModel_SaveDeployableJob_EsIstFolgenderFehlerBeimSpeichernDerVorlageAufgetreten01 {
            get {
                return ResourceManager.GetString("DeploymentJobTemplateViewModel_SaveDeployableJob_EsIstFolgenderFehlerBeimSpeichernDerVo" +
                        "rlageAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erreichbar ähnelt.
        /// </summary>
        public static string DeploymentRetryJobsOverviewView_Erreichbar {
            get {
                return ResourceManager.GetString("DeploymentRetryJobsOverviewView_Erreichbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRetryJobsOverviewViewModel_DeploymentRetryJobsOverviewViewModel_LaufendeDeploymentAufgaben ähnelt.
        /// </summary>
        public static string DeploymentRetryJobsOverviewViewModel_DeploymentRetryJobsOverviewViewModel_LaufendeDeploymentAufgaben {
            get {
                return ResourceManager.GetString("DeploymentRetryJobsOverviewViewModel_DeploymentRetryJobsOverviewViewModel_LaufendeDeploy" +
                        "mentAufgaben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle in dieser Regelkonfiguration enthaltenen Regeln in der Datenbank speichern? ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationView_AllesSpeichern {
            get {
                return ResourceManager.GetString("DeploymentRuleConfigurationView_AllesSpeichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bezeichnung ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationView_Bezeichnung {
            get {
                return ResourceManager.GetString("DeploymentRuleConfigurationView_Bezeichnung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Für ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationView_Für {
            get {
                return ResourceManager.GetString("DeploymentRuleConfigurationView_Für", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue Regel ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationView_NeueRegel {
            get {
                return ResourceManager.GetString("DeploymentRuleConfigurationView_NeueRegel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nr. ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationView_Nr {
            get {
                return ResourceManager.GetString("DeploymentRuleConfigurationView_Nr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Regel löschen ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationView_RegelLöschen {
            get {
                return ResourceManager.GetString("DeploymentRuleConfigurationView_RegelLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuweisung von Software ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationView_Regeln {
            get {
                return ResourceManager.GetString("DeploymentRuleConfigurationView_Regeln", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Start ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationView_Start {
            get {
                return ResourceManager.GetString("DeploymentRuleConfigurationView_Start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRuleConfigurationViewModel_DeleteRule_BeimLöschenDerRegelIstFolgenderFehlerAufgetreten01 ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationViewModel_DeleteRule_BeimLöschenDerRegelIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("DeploymentRuleConfigurationViewModel_DeleteRule_BeimLöschenDerRegelIstFolgenderFehlerAu" +
                        "fgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRuleConfigurationViewModel_DeleteRule_LöscheRegel ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationViewModel_DeleteRule_LöscheRegel {
            get {
                return ResourceManager.GetString("DeploymentRuleConfigurationViewModel_DeleteRule_LöscheRegel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRuleConfigurationViewModel_DeploymentRuleConfigurationViewModel_Layer8Wall ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationViewModel_DeploymentRuleConfigurationViewModel_Layer8Wall {
            get {
                return ResourceManager.GetString("DeploymentRuleConfigurationViewModel_DeploymentRuleConfigurationViewModel_Layer8Wall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRuleConfigurationViewModel_LoadAdOus_BeimLadenDerActiveDirectoryOrganisationseinheitenIstFolgenderFehlerAufgetreten01 ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationViewModel_LoadAdOus_BeimLadenDerActiveDirectoryOrganisationseinheitenIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("DeploymentRuleConfigurationViewModel_LoadAdOus_BeimLadenDerActiveDirectoryOrganisations" +
                        "einheitenIstFolgenderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRuleConfigurationViewModel_LoadAdOus_LadeActiveDirectoryOrganisationseinheiten ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationViewModel_LoadAdOus_LadeActiveDirectoryOrganisationseinheiten {
            get {
                return ResourceManager.GetString("DeploymentRuleConfigurationViewModel_LoadAdOus_LadeActiveDirectoryOrganisationseinheiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRuleConfigurationViewModel_LoadAllPackages_LadePakete ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationViewModel_LoadAllPackages_LadePakete {
            get {
                return ResourceManager.GetString("DeploymentRuleConfigurationViewModel_LoadAllPackages_LadePakete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRuleConfigurationViewModel_LoadCustomOus_LadeBrimevanOrganisationseinheiten ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationViewModel_LoadCustomOus_LadeBrimevanOrganisationseinheiten {
            get {
                // Appending an empty literal leaves the key unchanged.
                return ResourceManager.GetString("DeploymentRuleConfigurationViewModel_LoadCustomOus_LadeBrimevanOrganisationseinheiten" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRuleConfigurationViewModel_LoadDeploymentRules_BeimLadenDerRegelnIstFolgenderFehlerAufgetreten01 ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationViewModel_LoadDeploymentRules_BeimLadenDerRegelnIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("DeploymentRuleConfigurationViewModel_LoadDeploymentRules_BeimLadenDerRegelnIstFolgender" +
                        "FehlerAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRuleConfigurationViewModel_LoadDeploymentRules_LadeRegeln ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationViewModel_LoadDeploymentRules_LadeRegeln {
            get {
                return ResourceManager.GetString("DeploymentRuleConfigurationViewModel_LoadDeploymentRules_LadeRegeln", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRuleConfigurationViewModel_LoadDeploymentRuleTemplates_BeimLadenDerVorlagenIstFolgenderFehlerAufgetreten01 ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationViewModel_LoadDeploymentRuleTemplates_BeimLadenDerVorlagenIstFolgenderFehlerAufgetreten01 {
            get {
                // This key is written as one literal. It must still match the resource entry
                // exactly, including case.
                return ResourceManager.GetString("DeploymentRuleConfigurationViewModel_LoadDeploymentRuleTemplates_BeimLadenDerVorlagenIstFolgenderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRuleConfigurationViewModel_LoadDeploymentRuleTemplates_LadeVorlagen ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationViewModel_LoadDeploymentRuleTemplates_LadeVorlagen {
            get {
                return ResourceManager.GetString("DeploymentRuleConfigurationViewModel_LoadDeploymentRuleTemplates_LadeVorlagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRuleConfigurationViewModel_LoadOuAssignments_BeimLadenDerZuweisungenDerOrganisationseinheitenZuDenRegelnIstFolgenderFehlerAufgetreten01 ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationViewModel_LoadOuAssignments_BeimLadenDerZuweisungenDerOrganisationseinheitenZuDenRegelnIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("DeploymentRuleConfigurationViewModel_LoadOuAssignments_BeimLadenDerZuweisungenDerOrgan" +
                        "isationseinheitenZuDenRegelnIstFolgenderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRuleConfigurationViewModel_LoadOuAssignments_LadeZuweisungenZuOrganisationseinheiten ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationViewModel_LoadOuAssignments_LadeZuweisungenZuOrganisationseinheiten {
            get {
                return ResourceManager.GetString("DeploymentRuleConfigurationViewModel_LoadOuAssignments_LadeZuweisungenZuOrganisationsei" +
                        "nheiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRuleConfigurationViewModel_LoadPackageAssignments_BeimLadenDerZuweisungenDerPaketeZuDenRegelnIstFolgenderFehlerAufgetreten01 ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationViewModel_LoadPackageAssignments_BeimLadenDerZuweisungenDerPaketeZuDenRegelnIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("DeploymentRuleConfigurationViewModel_LoadPackageAssignments_BeimLadenDerZuweisungenDer" +
                        "PaketeZuDenRegelnIstFolgenderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRuleConfigurationViewModel_LoadPackageAssignments_LadeZuweisungenZuPaketen ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationViewModel_LoadPackageAssignments_LadeZuweisungenZuPaketen {
            get {
                return ResourceManager.GetString("DeploymentRuleConfigurationViewModel_LoadPackageAssignments_LadeZuweisungenZuPaketen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRuleConfigurationViewModel_LoadTemplatePackageAssignments_BeimLadenDerZuweisungenDerPaketeZuDenVorlagenIstFolgenderFehlerAufgetreten01 ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationViewModel_LoadTemplatePackageAssignments_BeimLadenDerZuweisungenDerPaketeZuDenVorlagenIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("DeploymentRuleConfigurationViewModel_LoadTemplatePackageAssignments_BeimLadenDerZuweisu" +
                        "ngenDerPaketeZuDenVorlagenIstFolgenderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRuleConfigurationViewModel_LoadTemplatePackageAssignments_LadeZuweisungenZuVorlagen ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationViewModel_LoadTemplatePackageAssignments_LadeZuweisungenZuVorlagen {
            get {
                return ResourceManager.GetString("DeploymentRuleConfigurationViewModel_LoadTemplatePackageAssignments_LadeZuweisungenZuVo" +
                        "rlagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRuleConfigurationViewModel_SaveOuAssignments_BeimLöschenDerAltenZuweisungenDerOrganisationseinheitenZuDenRegelnIstFolgenderFehlerAufgetreten01 ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationViewModel_SaveOuAssignments_BeimLöschenDerAltenZuweisungenDerOrganisationseinheitenZuDenRegelnIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("DeploymentRuleConfigurationViewModel_SaveOuAssignments_BeimLöschenDerAltenZuweisungenD" +
                        "erOrganisationseinheitenZuDenRegelnIstFolgenderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRuleConfigurationViewModel_SaveOuAssignments_BeimSpeichernDerZuweisungenDerOrganisationseinheitenZuDenRegelnIstFolgenderFehlerAufgetreten01 ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationViewModel_SaveOuAssignments_BeimSpeichernDerZuweisungenDerOrganisationseinheitenZuDenRegelnIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("DeploymentRuleConfigurationViewModel_SaveOuAssignments_BeimSpeichernDerZuweisungenDe" +
                        "rOrganisationseinheitenZuDenRegelnIstFolgenderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRuleConfigurationViewModel_SaveOuAssignments_LöscheAlteZuweisungenZuOrganisationseinheiten ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationViewModel_SaveOuAssignments_LöscheAlteZuweisungenZuOrganisationseinheiten {
            get {
                return ResourceManager.GetString("DeploymentRuleConfigurationViewModel_SaveOuAssignments_LöscheAlteZuweisungenZuOrganisat" +
                        "ionseinheiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRuleConfigurationViewModel_SaveOuAssignments_SpeichereZuweisungenZuOrganisationseinheiten ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationViewModel_SaveOuAssignments_SpeichereZuweisungenZuOrganisationseinheiten {
            get {
                return ResourceManager.GetString("DeploymentRuleConfigurationViewModel_SaveOuAssignments_SpeichereZuweisungenZuOrganisati" +
                        "onseinheiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRuleConfigurationViewModel_SavePackageAssignments_BeimLöschenDerAltenZuweisungenDerPaketeZuDenRegelnIstFolgenderFehlerAufgetreten01 ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationViewModel_SavePackageAssignments_BeimLöschenDerAltenZuweisungenDerPaketeZuDenRegelnIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("DeploymentRuleConfigurationViewModel_SavePackageAssignments_BeimLöschenDerAltenZuweisun" +
                        "genDerPaketeZuDenRegelnIstFolgenderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRuleConfigurationViewModel_SavePackageAssignments_BeimSpeichernDerZuweisungenDerPaketeZuDenRegelnIstFolgenderFehlerAufgetreten01 ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationViewModel_SavePackageAssignments_BeimSpeichernDerZuweisungenDerPaketeZuDenRegelnIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("DeploymentRuleConfigurationViewModel_SavePackageAssignments_BeimSpeichernDerZuweisungen" +
                        "DerPaketeZuDenRegelnIstFolgenderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRuleConfigurationViewModel_SavePackageAssignments_LöscheAlteZuweisungenZuPaketen ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationViewModel_SavePackageAssignments_LöscheAlteZuweisungenZuPaketen {
            get {
                return ResourceManager.GetString("DeploymentRuleConfigurationViewModel_SavePackageAssignments_LöscheAlteZuweisungenZuPake" +
                        "ten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRuleConfigurationViewModel_SavePackageAssignments_SpeichereZuweisungenZuPaketen ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationViewModel_SavePackageAssignments_SpeichereZuweisungenZuPaketen {
            get {
                return ResourceManager.GetString("DeploymentRuleConfigurationViewModel_SavePackageAssignments_SpeichereZuweisungenZuPaket" +
                        "en", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRuleConfigurationViewModel_SaveRule_BeimHinzufügenDerNeuenRegelIstFolgenderFehlerAufgetreten01 ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationViewModel_SaveRule_BeimHinzufügenDerNeuenRegelIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("DeploymentRuleConfigurationViewModel_SaveRule_BeimHinzufügenDerNeuenRegelIstFolgenderFe" +
                        "hlerAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRuleConfigurationViewModel_SaveRule_SpeichereRegel ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationViewModel_SaveRule_SpeichereRegel {
            get {
                return ResourceManager.GetString("DeploymentRuleConfigurationViewModel_SaveRule_SpeichereRegel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRuleConfigurationViewModel_SaveRules_BeimSpeichernDerRegelnIstFolgenderFehlerAufgetreten01 ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationViewModel_SaveRules_BeimSpeichernDerRegelnIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("DeploymentRuleConfigurationViewModel_SaveRules_BeimSpeichernDerRegelnIstFolgenderFehlerA" +
                        "ufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRuleConfigurationViewModel_SaveRules_SpeichereRegeln ähnelt.
        /// </summary>
        public static string DeploymentRuleConfigurationViewModel_SaveRules_SpeichereRegeln {
            get {
                return ResourceManager.GetString("DeploymentRuleConfigurationViewModel_SaveRules_SpeichereRegeln", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paketzuweisung Ergebnis ähnelt.
        /// </summary>
        public static string DeploymentRuleEditPackageView_Ergebnis {
            get {
                return ResourceManager.GetString("DeploymentRuleEditPackageView_Ergebnis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRuleEditPackageView_Weiter ähnelt.
        /// </summary>
        public static string DeploymentRuleEditPackageView_Weiter {
            get {
                return ResourceManager.GetString("DeploymentRuleEditPackageView_Weiter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRuleEditPackageViewModel_DeploymentRuleEditPackageViewModel_PaketzuweisungBearbeiten ähnelt.
        /// </summary>
        public static string DeploymentRuleEditPackageViewModel_DeploymentRuleEditPackageViewModel_PaketzuweisungBearbeiten {
            get {
                return ResourceManager.GetString("DeploymentRuleEditPackageViewModel_DeploymentRuleEditPackageViewModel_PaketzuweisungBear" +
                        "beiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRuleExtensions_GetReadableString_Ausführen ähnelt.
        /// </summary>
        public static string DeploymentRuleExtensions_GetReadableString_Ausführen {
            get {
                return ResourceManager.GetString("DeploymentRuleExtensions_GetReadableString_Ausführen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRuleExtensions_GetReadableString_Verweigern ähnelt.
        /// </summary>
        public static string DeploymentRuleExtensions_GetReadableString_Verweigern {
            get {
                return ResourceManager.GetString("DeploymentRuleExtensions_GetReadableString_Verweigern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRuleManagementViewModel_DeploymentRuleManagementViewModel_DeploymentRegelnVorlagen ähnelt.
        /// </summary>
        public static string DeploymentRuleManagementViewModel_DeploymentRuleManagementViewModel_DeploymentRegelnVorlagen {
            get {
                return ResourceManager.GetString("DeploymentRuleManagementViewModel_DeploymentRuleManagementViewModel_DeploymentRegelnVorla" +
                        "gen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRuleSelectAdOuViewModel_DeploymentRuleSelectAdOuViewModel_ActiveDirectoryOrganisationseinheitAuswählen ähnelt.
        /// </summary>
        public static string DeploymentRuleSelectAdOuViewModel_DeploymentRuleSelectAdOuViewModel_ActiveDirectoryOrganisationseinheitAuswählen {
            get {
                return ResourceManager.GetString("DeploymentRuleSelectAdOuViewModel_DeploymentRuleSelectAdOuViewModel_ActiveDirectoryOrganis" +
                        "ationseinheitAuswählen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die BrimeVan-Organisationseinheit auswählen ähnelt.
        /// </summary>
        public static string DeploymentRuleSelectCustomOuViewModel_DeploymentRuleSelectCustomOuViewModel_EigeneOrganisationseinheitAuswählen {
            // The key spells "EigeneOrgansationseinheit", while the property name spells
            // "Organisationseinheit". The resource entry must keep the key's spelling, or this
            // getter returns null.
            get {
                // The two literals are joined at compile time into one key. Only the joined text
                // has to match an entry in the resource file.
                return ResourceManager.GetString("DeploymentRuleSelectCustomOuViewModel_DeploymentRuleSelectCustomOuViewModel_EigeneOrgans" +
                        "ationseinheitAuswählen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paket auswählen ähnelt.
        /// </summary>
        public static string DeploymentRuleSelectPackageViewModel_DeploymentRuleSelectPackageViewModel_PaketAuswählen {
            get {
                // The empty trailing literal does not change the key.
                return ResourceManager.GetString("DeploymentRuleSelectPackageViewModel_DeploymentRuleSelectPackageViewModel_PaketAuswählen" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Jede Software ähnelt.
        /// </summary>
        public static string DeploymentRuleView_JedeSoftware {
            get {
                return ResourceManager.GetString("DeploymentRuleView_JedeSoftware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Organisationseinheiten ähnelt.
        /// </summary>
        public static string DeploymentRuleView_Organisationseinheiten {
            get {
                return ResourceManager.GetString("DeploymentRuleView_Organisationseinheiten", resourceCulture);
            }
        }
        
        /// <summary>
        /// No summary is given here. The text comes from the key joined from the two literals
        /// below.
        /// </summary>
        public static string DeploymentRunningJobDevicesViewModel_DeploymentRunningJobDevicesViewModel_GeräteVerwalten {
            get {
                return ResourceManager.GetString("DeploymentRunningJobDevicesViewModel_DeploymentRunningJobDevicesViewModel_GeräteVerwalte" +
                        "n", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datum ähnelt.
        /// </summary>
        public static string DeploymentRunningJobView_Datum {
            get {
                return ResourceManager.GetString("DeploymentRunningJobView_Datum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geräte bearbeiten ähnelt.
        /// </summary>
        public static string DeploymentRunningJobView_GeräteBearbeiten {
            get {
                return ResourceManager.GetString("DeploymentRunningJobView_GeräteBearbeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hat Fehler? ähnelt.
        /// </summary>
        public static string DeploymentRunningJobView_HatFehler {
            get {
                return ResourceManager.GetString("DeploymentRunningJobView_HatFehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Job bearbeiten ähnelt.
        /// </summary>
        public static string DeploymentRunningJobView_JobBearbeiten {
            get {
                return ResourceManager.GetString("DeploymentRunningJobView_JobBearbeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kiosk ähnelt.
        /// </summary>
        public static string DeploymentRunningJobView_Kiosk {
            get {
                return ResourceManager.GetString("DeploymentRunningJobView_Kiosk", resourceCulture);
            }
        }
        
        /// <summary>
        /// No summary is given here. The value is read from
        /// "DeploymentRunningJobView_LaufenderJob".
        /// </summary>
        public static string DeploymentRunningJobView_LaufenderJob {
            get {
                return ResourceManager.GetString("DeploymentRunningJobView_LaufenderJob", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Status ähnelt.
        /// </summary>
        public static string DeploymentRunningJobView_State {
            get {
                return ResourceManager.GetString("DeploymentRunningJobView_State", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Job abbrechen ähnelt.
        /// </summary>
        public static string DeploymentRunningJobViewModel_CancelJob_WirklichAbbrechen {
            get {
                return ResourceManager.GetString("DeploymentRunningJobViewModel_CancelJob_WirklichAbbrechen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie den ausgewählten Software Job wirklich löschen? ähnelt.
        /// </summary>
        public static string DeploymentRunningJobViewModel_CancelJob_WollenSieDenAusgewähltenJobWirklichLöschen {
            get {
                return ResourceManager.GetString("DeploymentRunningJobViewModel_CancelJob_WollenSieDenAusgewähltenJobWirklichLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie die ausgewählte Systemcrawleraufgabe für die Software {0} wirklich löschen? ähnelt.
        /// </summary>
        public static string DeploymentRunningJobViewModel_CancelJob_WollenSieDieAusgewählteSystemCrawlerAufgabeFür {
            // The text holds "{0}", which stands for the software name in the question. Formatting
            // needs one argument.
            get {
                // The trailing empty literal leaves the key as written on the previous line.
                return ResourceManager.GetString("DeploymentRunningJobViewModel_CancelJob_WollenSieDieAusgewählteSystemCrawlerAufgabeFür" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRunningJobViewModel_EditJobDevices_FehlerBeimLadenDerGeräte ähnelt.
        /// </summary>
        public static string DeploymentRunningJobViewModel_EditJobDevices_FehlerBeimLadenDerGeräte {
            get {
                return ResourceManager.GetString("DeploymentRunningJobViewModel_EditJobDevices_FehlerBeimLadenDerGeräte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRunningJobViewModel_LoadRunningJobs_EsIstFolgenderFehlerBeimLadenDerGeräte ähnelt.
        /// </summary>
        public static string DeploymentRunningJobViewModel_LoadRunningJobs_EsIstFolgenderFehlerBeimLadenDerGeräte {
            get {
                return ResourceManager.GetString("DeploymentRunningJobViewModel_LoadRunningJobs_EsIstFolgenderFehlerBeimLadenDerGeräte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRunningJobViewModel_LoadRunningJobs_EsIstFolgenderFehlerBeimLadenDerInstallationshistoryAufgetreten ähnelt.
        /// </summary>
        public static string DeploymentRunningJobViewModel_LoadRunningJobs_EsIstFolgenderFehlerBeimLadenDerInstallationshistoryAufgetreten {
            get {
                return ResourceManager.GetString("DeploymentRunningJobViewModel_LoadRunningJobs_EsIstFolgenderFehlerBeimLadenDerInstallat" +
                        "ionshistoryAufgetreten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRunningJobViewModel_LoadRunningJobs_EsIstFolgenderFehlerBeimLadenDerLaufendenJobsAufgetreten ähnelt.
        /// </summary>
        public static string DeploymentRunningJobViewModel_LoadRunningJobs_EsIstFolgenderFehlerBeimLadenDerLaufendenJobsAufgetreten {
            get {
                return ResourceManager.GetString("DeploymentRunningJobViewModel_LoadRunningJobs_EsIstFolgenderFehlerBeimLadenDerLaufende" +
                        "nJobsAufgetreten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeploymentRunningJobViewModel_LoadRunningJobs_EsIstFolgenderFehlerBeimLadenDerSystemCrawlerAufgabenAufgetreten ähnelt.
        /// </summary>
        public static string DeploymentRunningJobViewModel_LoadRunningJobs_EsIstFolgenderFehlerBeimLadenDerSystemCrawlerAufgabenAufgetreten {
            get {
                return ResourceManager.GetString("DeploymentRunningJobViewModel_LoadRunningJobs_EsIstFolgenderFehlerBeimLadenDerSystemCrawlerAufgabenAufgetreten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der ähnelt.
        /// </summary>
        public static string Der {
            get {
                return ResourceManager.GetString("Der", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Name und die Version muss mit den Einträgen der Programmverwaltung übereinstimmen. ähnelt.
        /// </summary>
        public static string Der_Name_und_die_Version_muss_mit_den_Einträgen_der_Programmverwaltung_übereinstimmen_ {
            get {
                // The key keeps the trailing underscore that stands in for the sentence's final
                // period.
                return ResourceManager.GetString("Der_Name_und_die_Version_muss_mit_den_Einträgen_der_Programmverwaltung_übereinstimmen_" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Name und die Version muss mit den Einträgen der Programmverwaltung übereinstimmen. ähnelt.
        /// </summary>
        public static string Der_Name_und_die_Version_muss_mit_den_Einträgen_der_Programmverwaltung_übereinstimmen__Duplicate_1_ {
            get {
                // This is a separate entry whose current text equals the non-duplicate key. Each
                // copy must be translated on its own.
                return ResourceManager.GetString("Der_Name_und_die_Version_muss_mit_den_Einträgen_der_Programmverwaltung_übereinstimmen__" +
                        "Duplicate_1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Name und die Version muss mit den Einträgen der Programmverwaltung übereinstimmen. ähnelt.
        /// </summary>
        public static string Der_Name_und_die_Version_muss_mit_den_Einträgen_der_Programmverwaltung_übereinstimmen__Duplicate_2_ {
            get {
                // This is a second duplicate entry with the same current text.
                return ResourceManager.GetString("Der_Name_und_die_Version_muss_mit_den_Einträgen_der_Programmverwaltung_übereinstimmen__" +
                        "Duplicate_2_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DerVerbindungsaufbauIstFehlgeschlagen001 ähnelt.
        /// </summary>
        public static string DerVerbindungsaufbauIstFehlgeschlagen001 {
            // The "001" suffix matches a format text. Supply every placeholder argument that the
            // resource text uses, or string.Format throws.
            get {
                return ResourceManager.GetString("DerVerbindungsaufbauIstFehlgeschlagen001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Design ähnelt.
        /// </summary>
        public static string DesignView_Design {
            get {
                return ResourceManager.GetString("DesignView_Design", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Design auswählen ähnelt.
        /// </summary>
        public static string DesignView_DesignAuswählen {
            get {
                return ResourceManager.GetString("DesignView_DesignAuswählen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorschau ähnelt.
        /// </summary>
        public static string DesignView_Vorschau {
            get {
                return ResourceManager.GetString("DesignView_Vorschau", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Designstil ähnelt.
        /// </summary>
        public static string DesignViewModel_DesignViewModel_DesignStyle {
            get {
                return ResourceManager.GetString("DesignViewModel_DesignViewModel_DesignStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Farbe ähnelt.
        /// </summary>
        public static string DesignViewModel_GetTags_Farbe {
            get {
                return ResourceManager.GetString("DesignViewModel_GetTags_Farbe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Grafik ähnelt.
        /// </summary>
        public static string DesignViewModel_GetTags_Grafik {
            get {
                return ResourceManager.GetString("DesignViewModel_GetTags_Grafik", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Optik ähnelt.
        /// </summary>
        public static string DesignViewModel_GetTags_Optik {
            get {
                return ResourceManager.GetString("DesignViewModel_GetTags_Optik", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verändern ähnelt.
        /// </summary>
        public static string DesignViewModel_GetTags_Verändern {
            get {
                return ResourceManager.GetString("DesignViewModel_GetTags_Verändern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gerät ähnelt.
        /// </summary>
        public static string Device {
            get {
                return ResourceManager.GetString("Device", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Active Policy ähnelt.
        /// </summary>
        public static string DeviceAntivirusDashboardView_ActivePolicy {
            // The summary shows English text for this key, while the neighbouring entries are
            // German. The value returned is whatever the resource file holds for the current
            // culture.
            get {
                return ResourceManager.GetString("DeviceAntivirusDashboardView_ActivePolicy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die File-Process ähnelt.
        /// </summary>
        public static string DeviceAntivirusDashboardView_FileProcess {
            get {
                return ResourceManager.GetString("DeviceAntivirusDashboardView_FileProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Found ähnelt.
        /// </summary>
        public static string DeviceAntivirusDashboardView_Found {
            get {
                return ResourceManager.GetString("DeviceAntivirusDashboardView_Found", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Last Gateway Start ähnelt.
        /// </summary>
        public static string DeviceAntivirusDashboardView_LastGatewayStart {
            get {
                return ResourceManager.GetString("DeviceAntivirusDashboardView_LastGatewayStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Threat ähnelt.
        /// </summary>
        public static string DeviceAntivirusDashboardView_Threat {
            get {
                return ResourceManager.GetString("DeviceAntivirusDashboardView_Threat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zurück ähnelt.
        /// </summary>
        public static string DeviceCheckResultsDetailsView_Back {
            get {
                return ResourceManager.GetString("DeviceCheckResultsDetailsView_Back", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Details ähnelt.
        /// </summary>
        public static string DeviceCheckResultsDetailsView_Details {
            get {
                return ResourceManager.GetString("DeviceCheckResultsDetailsView_Details", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die von ähnelt.
        /// </summary>
        public static string DeviceCheckResultsDetailsView_From {
            get {
                return ResourceManager.GetString("DeviceCheckResultsDetailsView_From", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Letzter Kontakt ähnelt.
        /// </summary>
        public static string DeviceCheckResultsDetailsView_LetzterKontakt {
            get {
                return ResourceManager.GetString("DeviceCheckResultsDetailsView_LetzterKontakt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Letztes Ergebnis ähnelt.
        /// </summary>
        public static string DeviceCheckResultsDetailsView_LetztesErgebnis {
            get {
                return ResourceManager.GetString("DeviceCheckResultsDetailsView_LetztesErgebnis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nachricht ähnelt.
        /// </summary>
        public static string DeviceCheckResultsDetailsView_Nachricht {
            get {
                return ResourceManager.GetString("DeviceCheckResultsDetailsView_Nachricht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nachricht ähnelt.
        /// </summary>
        public static string DeviceCheckResultsDetailsView_Nachricht1 {
            // This is a separate key from DeviceCheckResultsDetailsView_Nachricht, even though
            // both currently read "Nachricht".
            get {
                return ResourceManager.GetString("DeviceCheckResultsDetailsView_Nachricht1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string DeviceCheckResultsDetailsView_Name {
            get {
                return ResourceManager.GetString("DeviceCheckResultsDetailsView_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Weiter ähnelt.
        /// </summary>
        public static string DeviceCheckResultsDetailsView_Next {
            get {
                return ResourceManager.GetString("DeviceCheckResultsDetailsView_Next", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Seite ähnelt.
        /// </summary>
        public static string DeviceCheckResultsDetailsView_Page {
            get {
                return ResourceManager.GetString("DeviceCheckResultsDetailsView_Page", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ergebnis ähnelt.
        /// </summary>
        public static string DeviceCheckResultsDetailsView_Results {
            get {
                return ResourceManager.GetString("DeviceCheckResultsDetailsView_Results", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verlauf ähnelt.
        /// </summary>
        public static string DeviceCheckResultsDetailsView_Verlauf {
            get {
                return ResourceManager.GetString("DeviceCheckResultsDetailsView_Verlauf", resourceCulture);
            }
        }
        
        /// <summary>
        /// No summary is given here. The text is read from
        /// "DeviceCheckResultsDetailsView_ZuletztAusgeführt".
        /// </summary>
        public static string DeviceCheckResultsDetailsView_ZuletztAusgeführt {
            get {
                return ResourceManager.GetString("DeviceCheckResultsDetailsView_ZuletztAusgeführt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Blackliste ähnelt.
        /// </summary>
        public static string DeviceCheckResultsDetailsViewBlacklist {
            get {
                return ResourceManager.GetString("DeviceCheckResultsDetailsViewBlacklist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Checkergebnisse ähnelt.
        /// </summary>
        public static string DeviceCheckResultsDetailsViewModel_DeviceCheckResultsDetailsViewModel_Checkergebnisse {
            get {
                return ResourceManager.GetString("DeviceCheckResultsDetailsViewModel_DeviceCheckResultsDetailsViewModel_Checkergebnisse", resourceCulture);
            }
        }
        
        /// <summary>
        /// No summary is given here. The value comes from the entry with this exact key.
        /// </summary>
        public static string DeviceCheckResultsDetailsViewModel_RemoveWinServices_Dieser_Check {
            get {
                return ResourceManager.GetString("DeviceCheckResultsDetailsViewModel_RemoveWinServices_Dieser_Check", resourceCulture);
            }
        }
    }
}
