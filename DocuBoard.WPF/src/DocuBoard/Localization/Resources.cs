namespace DocuBoard.Localization
{
    /// <summary>
    /// Texts of the helpdesk settings: the placeholders that the agent mail template editor inserts
    /// (in the @@Name@@ form of the other mail templates) and the ticket pre-configuration's load error.
    /// </summary>
    public static class Resources
    {
        public static string Agent_Config_Load_Error => "Die Agent-Konfiguration konnte nicht geladen werden: ";
        public static string Salutation_Female => "@@AnredeFrau@@";
        public static string Salutation_Male => "@@AnredeHerr@@";
        public static string Salutation_Title_Female => "@@AnredeFrauTitel@@";
        public static string Salutation_Title_Male => "@@AnredeHerrTitel@@";
        public static string Salutation_First_name => "@@Vorname@@";
        public static string Salutation_Last_Name => "@@Nachname@@";
        public static string Salutation_Salutation_Female => "@@BriefanredeFrau@@";
        public static string Salutation_Salutation_Male => "@@BriefanredeHerr@@";
        public static string Salutation_Company_Name => "@@Firmenname@@";
        public static string Salutation_LastName_Submitter => "@@MelderNachname@@";
        public static string Salutation_FirstName_Submitter => "@@MelderVorname@@";
        public static string Salutation_Phone_Submitter => "@@MelderTelefon@@";
        public static string Salutation_Fax_Submitter => "@@MelderFax@@";
        public static string Salutation_Email_Submitter => "@@MelderEMail@@";
        public static string Salutation_Title_Submitter => "@@MelderTitel@@";
        public static string Salutation_Gender_Submitter => "@@MelderGeschlecht@@";
        public static string Salutation_SalutationTitle_Submitter => "@@MelderBriefanredeMitTitel@@";
        public static string Salutation_SalutationNoTitle_Submitter => "@@MelderBriefanredeOhneTitel@@";
        public static string Salutation_CompanyName_Submitter => "@@MelderFirma@@";
        public static string Salutation_Street_Submitter => "@@MelderStrasse@@";
        public static string Salutation_Housenumber_Submitter => "@@MelderHausnummer@@";
        public static string Salutation_Zip_Submitter => "@@MelderPLZ@@";
        public static string Salutation_City_Submitter => "@@MelderOrt@@";
        public static string Salutation_State_Submitter => "@@MelderBundesland@@";
        public static string Salutation_BirthDay_Submitter => "@@MelderGeburtstag@@";
    }
}
