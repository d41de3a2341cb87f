namespace DocuBoard.WPF.Resources {
    using System;


    public partial class LocalizedStrings {

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schnellprüfung ähnelt.
        /// </summary>
        public static string AntivirusPolicyScanToTextConverter_GetAnalysisScope_QuickScan {
            get {
                return ResourceManager.GetString("AntivirusPolicyScanToTextConverter_GetAnalysisScope_QuickScan", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Intelligente Prüfung ähnelt.
        /// </summary>
        public static string AntivirusPolicyScanToTextConverter_GetAnalysisScope_SmartScan {
            get {
                return ResourceManager.GetString("AntivirusPolicyScanToTextConverter_GetAnalysisScope_SmartScan", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DE ähnelt.
        /// </summary>
        public static string BitdefenderCompanyCountry {
            get {
                return ResourceManager.GetString("BitdefenderCompanyCountry", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DocuBoard -  ähnelt.
        /// </summary>
        public static string BitdefenderCompanyPrefix {
            get {
                return ResourceManager.GetString("BitdefenderCompanyPrefix", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Speichern der Firma ist ein Fehler aufgetreten:  ähnelt.
        /// </summary>
        public static string BitdefenderCompanySaveError {
            get {
                return ResourceManager.GetString("BitdefenderCompanySaveError", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Laden der Daten ist ein Fehler aufgetreten:  ähnelt.
        /// </summary>
        public static string BitdefenderDataLoadError {
            get {
                return ResourceManager.GetString("BitdefenderDataLoadError", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht alle Felder sind gültig ausgefüllt. ähnelt.
        /// </summary>
        public static string BitdefenderFieldsInvalid {
            get {
                return ResourceManager.GetString("BitdefenderFieldsInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitdefender muss zuerst initialisiert werden. ähnelt.
        /// </summary>
        public static string BitdefenderMustBeInitialized {
            get {
                return ResourceManager.GetString("BitdefenderMustBeInitialized", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Partner-Modus:  ähnelt.
        /// </summary>
        public static string BitdefenderPartnerMode {
            get {
                return ResourceManager.GetString("BitdefenderPartnerMode", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Partner ist bereits registriert. ähnelt.
        /// </summary>
        public static string BitdefenderPartnerRegistered {
            get {
                return ResourceManager.GetString("BitdefenderPartnerRegistered", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Übersicht ähnelt.
        /// </summary>
        public static string Bitdefender_Ribbon_Overview {
            get {
                return ResourceManager.GetString("Bitdefender_Ribbon_Overview", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kommerziell ähnelt.
        /// </summary>
        public static string Commercial {
            get {
                return ResourceManager.GetString("Commercial", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Kunde wurde angelegt. ähnelt.
        /// </summary>
        public static string Customer_created {
            get {
                return ResourceManager.GetString("Customer_created", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die unbekanntes Gerät ({0}) ähnelt.
        /// </summary>
        public static string DeviceI3DToNameConverter_unbekanntes_Device___0_ {
            get {
                return ResourceManager.GetString("DeviceI3DToNameConverter_unbekanntes_Device___0_", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string Error_Title {
            get {
                return ResourceManager.GetString("Error_Title", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Senden der Benachrichtigung ist ein Fehler aufgetreten. ähnelt.
        /// </summary>
        public static string Error_with_notification {
            get {
                return ResourceManager.GetString("Error_with_notification", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string GDataConnectionManager_CreateGDataBusinessAccount_Fehler {
            get {
                return ResourceManager.GetString("GDataConnectionManager_CreateGDataBusinessAccount_Fehler", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Installationslinks für den Kunden wurden erfolgreich importiert. ähnelt.
        /// </summary>
        public static string Install_Links_fuer_Kunde_AccountId_erfolgreich_importiert {
            get {
                return ResourceManager.GetString("Install_Links_fuer_Kunde_AccountId_erfolgreich_importiert", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie den Kunden wirklich löschen? ähnelt.
        /// </summary>
        public static string MSG_Customer_really_delete {
            get {
                return ResourceManager.GetString("MSG_Customer_really_delete", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Laden der Inventarelemente (Seite {0}): {1} ähnelt.
        /// </summary>
        public static string Network_error_while_loading_Error_inventary_items {
            get {
                return ResourceManager.GetString("Network_error_while_loading_Error_inventary_items", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ohne Name ähnelt.
        /// </summary>
        public static string OhneName {
            get {
                return ResourceManager.GetString("OhneName", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler bei der Passwortvergabe ähnelt.
        /// </summary>
        public static string PolicySetPasswordViewModel_Ok_Fehler_bei_Passwortvergabe {
            get {
                return ResourceManager.GetString("PolicySetPasswordViewModel_Ok_Fehler_bei_Passwortvergabe", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Frage ähnelt.
        /// </summary>
        public static string Question {
            get {
                return ResourceManager.GetString("Question", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Frage ähnelt.
        /// </summary>
        public static string Question_to_User {
            get {
                return ResourceManager.GetString("Question_to_User", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Security MDR ähnelt.
        /// </summary>
        public static string SecurityMdrPackage {
            get {
                return ResourceManager.GetString("SecurityMdrPackage", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Endpunktschutz mit Managed Detection and Response ähnelt.
        /// </summary>
        public static string SecurityMdrPackageDescription {
            get {
                return ResourceManager.GetString("SecurityMdrPackageDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Security MDR Plus ähnelt.
        /// </summary>
        public static string SecurityMdrPlusPackage {
            get {
                return ResourceManager.GetString("SecurityMdrPlusPackage", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Endpunktschutz mit erweitertem Managed Detection and Response ähnelt.
        /// </summary>
        public static string SecurityMdrPlusPackageDescription {
            get {
                return ResourceManager.GetString("SecurityMdrPlusPackageDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Security ähnelt.
        /// </summary>
        public static string SecurityPackage {
            get {
                return ResourceManager.GetString("SecurityPackage", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Endpunktschutz ähnelt.
        /// </summary>
        public static string SecurityPackageDescription {
            get {
                return ResourceManager.GetString("SecurityPackageDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Security Plus ähnelt.
        /// </summary>
        public static string SecurityPlusPackage {
            get {
                return ResourceManager.GetString("SecurityPlusPackage", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Endpunktschutz mit erweiterten Schutzmodulen ähnelt.
        /// </summary>
        public static string SecurityPlusPackageDescription {
            get {
                return ResourceManager.GetString("SecurityPlusPackageDescription", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ticketübersicht ähnelt.
        /// </summary>
        public static string Ticket_Overview {
            get {
                return ResourceManager.GetString("Ticket_Overview", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Test ähnelt.
        /// </summary>
        public static string Trial {
            get {
                return ResourceManager.GetString("Trial", resourceCulture);
            }
        }
    }
}
