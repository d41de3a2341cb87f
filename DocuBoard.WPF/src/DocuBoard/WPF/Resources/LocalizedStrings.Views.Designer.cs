namespace DocuBoard.WPF.Resources {
    using System;


    public partial class LocalizedStrings {

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Firma kann nur mit einer Testversion angelegt werden. ähnelt.
        /// </summary>
        public static string CreateCustomerWindow_InfoIfCreateTheCompanyOnlyWorksWithTrialMessage {
            get {
                return ResourceManager.GetString("CreateCustomerWindow_InfoIfCreateTheCompanyOnlyWorksWithTrialMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dienst hinzufügen ähnelt.
        /// </summary>
        public static string MonServiceCheckAddNameView_Dienst_hinzufügen {
            get {
                return ResourceManager.GetString("MonServiceCheckAddNameView_Dienst_hinzufügen", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Für eine Firma ohne Testversion werden Zahlungsplan, Lizenz und Ablaufdatum benötigt. ähnelt.
        /// </summary>
        public static string CreateCustomerWindow_InfoIfCreateNonTrialCompanyMessage {
            get {
                return ResourceManager.GetString("CreateCustomerWindow_InfoIfCreateNonTrialCompanyMessage", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string CreateCustomerWindow_Name {
            get {
                return ResourceManager.GetString("CreateCustomerWindow_Name", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lizenz ähnelt.
        /// </summary>
        public static string AddOns_License {
            get {
                return ResourceManager.GetString("AddOns_License", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Land ähnelt.
        /// </summary>
        public static string MonitoringBitdefenderAPIView_Country {
            get {
                return ResourceManager.GetString("MonitoringBitdefenderAPIView_Country", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die E-Mail ähnelt.
        /// </summary>
        public static string MonitoringBitdefenderAPIView_Email {
            get {
                return ResourceManager.GetString("MonitoringBitdefenderAPIView_Email", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ablaufdatum ähnelt.
        /// </summary>
        public static string MonitoringBitdefenderAPIView_ExpiryDate {
            get {
                return ResourceManager.GetString("MonitoringBitdefenderAPIView_ExpiryDate", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vollständiger Name ähnelt.
        /// </summary>
        public static string MonitoringBitdefenderAPIView_FullName {
            get {
                return ResourceManager.GetString("MonitoringBitdefenderAPIView_FullName", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Partner darf Support leisten ähnelt.
        /// </summary>
        public static string MonitoringBitdefenderAPIView_PartnerCanSupport {
            get {
                return ResourceManager.GetString("MonitoringBitdefenderAPIView_PartnerCanSupport", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erlaubt dem Partner, die Firma im Support zu betreuen. ähnelt.
        /// </summary>
        public static string MonitoringBitdefenderAPIView_PartnerCanSupportToolTip {
            get {
                return ResourceManager.GetString("MonitoringBitdefenderAPIView_PartnerCanSupportToolTip", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Partner darf die Quarantäne einsehen ähnelt.
        /// </summary>
        public static string MonitoringBitdefenderAPIView_PartnerCanViewQuarantine {
            get {
                return ResourceManager.GetString("MonitoringBitdefenderAPIView_PartnerCanViewQuarantine", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erlaubt dem Partner, die Quarantäne der Firma einzusehen. ähnelt.
        /// </summary>
        public static string MonitoringBitdefenderAPIView_PartnerCanViewQuarantineToolTip {
            get {
                return ResourceManager.GetString("MonitoringBitdefenderAPIView_PartnerCanViewQuarantineToolTip", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlungsplan ähnelt.
        /// </summary>
        public static string MonitoringBitdefenderAPIView_PaymentPlan {
            get {
                return ResourceManager.GetString("MonitoringBitdefenderAPIView_PaymentPlan", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Telefon ähnelt.
        /// </summary>
        public static string MonitoringBitdefenderAPIView_Phone {
            get {
                return ResourceManager.GetString("MonitoringBitdefenderAPIView_Phone", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Position ähnelt.
        /// </summary>
        public static string MonitoringBitdefenderAPIView_Position {
            get {
                return ResourceManager.GetString("MonitoringBitdefenderAPIView_Position", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reservierte Plätze ähnelt.
        /// </summary>
        public static string MonitoringBitdefenderAPIView_Reserved {
            get {
                return ResourceManager.GetString("MonitoringBitdefenderAPIView_Reserved", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abbrechen ähnelt.
        /// </summary>
        public static string General_Abbrechen {
            get {
                return ResourceManager.GetString("General_Abbrechen", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinzufügen ähnelt.
        /// </summary>
        public static string General_Hinzufuegen {
            get {
                return ResourceManager.GetString("General_Hinzufuegen", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichern ähnelt.
        /// </summary>
        public static string General_Speichern {
            get {
                return ResourceManager.GetString("General_Speichern", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzeigename ähnelt.
        /// </summary>
        public static string MonWinServiceCheckAddNameView_Anzeigename {
            get {
                return ResourceManager.GetString("MonWinServiceCheckAddNameView_Anzeigename", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dienstname ähnelt.
        /// </summary>
        public static string MonWinServiceCheckAddNameView_Dienstname {
            get {
                return ResourceManager.GetString("MonWinServiceCheckAddNameView_Dienstname", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auswählen ähnelt.
        /// </summary>
        public static string MonWinServiceCheckAddNameView_IstMir_1 {
            get {
                return ResourceManager.GetString("MonWinServiceCheckAddNameView_IstMir_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzeigename ähnelt.
        /// </summary>
        public static string MonWinServiceCheckAddView_AnzeigeName {
            get {
                return ResourceManager.GetString("MonWinServiceCheckAddView_AnzeigeName", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dienstname ähnelt.
        /// </summary>
        public static string MonWinServiceCheckAddView_Dienstname {
            get {
                return ResourceManager.GetString("MonWinServiceCheckAddView_Dienstname", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Normaler Starttyp ähnelt.
        /// </summary>
        public static string MonWinServiceCheckAddView_NormaleStarttyp {
            get {
                return ResourceManager.GetString("MonWinServiceCheckAddView_NormaleStarttyp", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Status ähnelt.
        /// </summary>
        public static string MonWinServiceCheckAddView_Status {
            get {
                return ResourceManager.GetString("MonWinServiceCheckAddView_Status", resourceCulture);
            }
        }
    }
}
