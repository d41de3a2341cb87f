namespace Bradefen.Controls.Resources;

using System.Resources;

/// <summary>
///   A strongly-typed resource class, for looking up localized strings, etc.
/// </summary>
public partial class LocalizedStrings {
    /// <summary>
    ///   Looks up a localized string similar to Keine Active Directory Organisations Einheiten gefunden, bitte inventarisieren Sie zuerst das Netzwerk!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Active_Directory_Organisations_Einheiten_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Active_Directory_Organis" +
        "ations_Einheiten_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Keine Active Directory Sites gefunden, bitte inventarisieren Sie zuerst das Netzwerk!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Active_Directory_Sites_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Active_Directory_Sites_" +
        "gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Keine Active Directory Sites Links gefunden, bitte inventarisieren Sie zuerst das Netzwerk!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Active_Directory_Sites_Links_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Active_Directory_Sites_" +
        "Links_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Keine Active Directory Subnetze gefunden, bitte inventarisieren Sie zuerst das Netzwerk!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Active_Directory_Subnetze_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Active_Directory_Subnetz" +
        "e_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Keine Active Directory Trusts gefunden, bitte inventarisieren Sie zuerst das Netzwerk!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Active_Directory_Trusts_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Active_Directory_Trusts" +
        "_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Keine Ansprechpartner gefunden, bitte tragen Sie diese in der Kundenverwaltung ein!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Ansprechpartner_gefunden__bitte_tragen_Sie_diese_in_der_Kundenverwaltung_ein_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Ansprechpartner_ge" +
        "funden__bitte_tragen_Sie_diese_in_der_Kundenverwaltung_ein_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Keine Backup Jobs gefunden, bitte inventarisieren Sie zuerst das Netzwerk!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Backup_Jobs_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Backup_Jobs_gefunden_" +
        "_bitte_inventarisieren_Sie_zuerst_das_Netzwerk_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Keine Daten für Netzwerkgeräte gefunden!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Daten_für_Netzwerkgeräte_gefunden__Bitte_legen_Sie_zuerst_Netzwerkgeräte_im_Netzwerk_Management_an_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Daten_für_Netzwe" +
        "rkgeräte_gefunden__Bitte_legen_Sie_zuerst_Netzwerkgeräte_im_Netzwerk_Management_an_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Keine Daten für Switches gefunden!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Daten_für_Switches_gefunden__Bitte_legen_Sie_zuerst_Switches_im_Netzwerk_Management_an_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Daten_für_Switc" +
        "hes_gefunden__Bitte_legen_Sie_zuerst_Switches_im_Netzwerk_Management_an_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Keine Daten für VLANs gefunden!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Daten_für_VLANs_gefunden__Bitte_legen_Sie_zuerst_VLANs_im_Netzwerk_Management_an_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Daten_für_VLANs_g" +
        "efunden__Bitte_legen_Sie_zuerst_VLANs_im_Netzwerk_Management_an_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Keine DHCP Scopes gefunden, bitte inventarisieren Sie zuerst das Netzwerk!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_DHCP_Scopes_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_DHCP_Scopes_gef" +
        "unden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Keine DHCP Server gefunden, bitte inventarisieren Sie zuerst das Netzwerk!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_DHCP_Server_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_DHCP_Server_gefu" +
        "nden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Keine DNS Server gefunden, bitte inventarisieren Sie zuerst das Netzwerk!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_DNS_Server_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_DNS_Server_gefund" +
        "en__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Keine DNS Zonen gefunden, bitte inventarisieren Sie zuerst das Netzwerk!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_DNS_Zonen_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_DNS_Zonen_gefund" +
        "en__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Keine Exchange Datenbanken gefunden, bitte inventarisieren Sie zuerst das Netzwerk!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Exchange_Datenbanken_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Exchange_Datenba" +
        "nken_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Keine Exchange Server gefunden, bitte inventarisieren Sie zuerst das Netzwerk!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Exchange_Server_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Exchange_Server_" +
        "gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Keine HyperV Hosts gefunden, bitte inventarisieren Sie zuerst das Netzwerk!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_HyperV_Hosts_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_HyperV_Hosts_gefu" +
        "nden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Keine HyperV Switches gefunden, bitte inventarisieren Sie zuerst das Netzwerk!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_HyperV_Switches_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_HyperV_Switche" +
        "s_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Keine HyperV VMs gefunden, bitte inventarisieren Sie zuerst das Netzwerk!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_HyperV_VMs_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_HyperV_VMs_gefunde" +
        "n__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Keine IIS Server gefunden, bitte inventarisieren Sie zuerst das Netzwerk!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_IIS_Server_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_IIS_Server_gefunde" +
        "n__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Keine Linux Workstations gefunden, bitte inventarisieren Sie zuerst das Netzwerk!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Linux_Workstations_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Linux_Workstati" +
        "ons_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Keine Lizenzen zu diesem Kunde gefunden!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Lizenzen_zu_diesem_Kunde_gefunden_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Lizenzen_zu_diesem" +
        "_Kunde_gefunden_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Keine LUNs gefunden, bitte inventarisieren Sie zuerst das Netzwerk!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_LUNs_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_LUNs_gefunden__bi" +
        "tte_inventarisieren_Sie_zuerst_das_Netzwerk_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Keine Notizen zu DHCP Servern gefunden!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Notizen_zu_DHCP_Servern_gefunden_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Notizen_zu_DHCP_Ser" +
        "vern_gefunden_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Keine Notizen zu DNS Servern gefunden!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Notizen_zu_DNS_Servern_gefunden_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Notizen_zu_DNS_Serv" +
        "ern_gefunden_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Keine Notizen zu Exchange Servern gefunden!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Notizen_zu_Exchange_Servern_gefunden_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Notizen_zu_Exchange" +
        "_Servern_gefunden_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Keine Notizen zu IIS gefunden!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Notizen_zu_IIS_gefunden_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Notizen_zu_IIS_gefunden_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Keine Notizen zu SNMP Geräten gefunden!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Notizen_zu_SNMP_Geräten_gefunden_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Notizen_zu_SNMP_Ge" +
        "räten_gefunden_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Keine Notizen zu SQL Servern gefunden!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Notizen_zu_SQL_Servern_gefunden_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Notizen_zu_SQL_Serv" +
        "ern_gefunden_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Keine Notizen zu Windows Geräten gefunden!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Notizen_zu_Windows_Geräten_gefunden_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Notizen_zu_Windows_" +
        "Geräten_gefunden_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Keine SNMP Geräte gefunden, bitte inventarisieren Sie zuerst das Netzwerk!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_SNMP_Geräte_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_SNMP_Ger" +
        "äte_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Keine SQL Server gefunden, bitte inventarisieren Sie zuerst das Netzwerk!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_SQL_Server_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_SQL_Server_gef" +
        "unden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Keine EvteTo Hosts gefunden, bitte inventarisieren Sie zuerst das Netzwerk!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_EvteTo_Hosts_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_EvteTo_Hosts_g" +
        "efunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Keine EvteTo Maschinen gefunden, bitte inventarisieren Sie zuerst das Netzwerk!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_EvteTo_Maschinen_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_EvteTo_Maschi" +
        "nen_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Keine Windows Rechner gefunden, bitte inventarisieren Sie zuerst das Netzwerk!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Windows_Rechner_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Windows_Rechner" +
        "_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Keine Windows Server gefunden, bitte inventarisieren Sie zuerst das Netzwerk!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Windows_Server_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Windows_Server" +
        "_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Keine Windows Workstations gefunden, bitte inventarisieren Sie zuerst das Netzwerk!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Windows_Workstations_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Windows_Wo" +
        "rkstations_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Kontakt.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Kontakt => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Kont" +
        "akt", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Kosten.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Kosten => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Kost" +
        "en", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Kunden E-Mail.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Kunden_E_Mail => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Kund" +
        "en_E_Mail", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Kunden Fax.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Kunden_Fax => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Kund" +
        "en_Fax", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Kunden Nummer.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Kunden_Nummer => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Kund" +
        "en_Nummer", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Kunden Website.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Kunden_Website => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Kund" +
        "en_Website", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Kundenadresse.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Kundenadresse => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Kund" +
        "enadresse", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Kundeninformationen.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Kundeninformationen => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Kund" +
        "eninformationen", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Kundenkommentar.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Kundenkommentar => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Kund" +
        "enkommentar", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Kundenlogo.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Kundenlogo => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Kund" +
        "enlogo", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Kundenname.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Kundenname => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Kund" +
        "enname", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Kundentelefonnummer.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Kundentelefonnummer => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Kund" +
        "entelefonnummer", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Kurzbeschreibung.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Kurzbeschreibung => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Kurz" +
        "beschreibung", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Land.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Land => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Land", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Ländercode.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Ländercode => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_L" +
        "ändercode", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Läuft ab am.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Läuft_ab_am => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_L" +
        "äuft_ab_am", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Laufzeit in Stunden.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Laufzeit_in_Stunden => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Laufzeit_in_Stunden", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Letze Passwortänderung.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Letze_Passwortänderung => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_L" +
        "etze_Passwortänderung", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Letzte Passwortänderung.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Letzte_Passwortänderung => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_L" +
        "etzte_Passwortänderung", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Letzer Kontakt.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Letzter_Kontakt => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_L" +
        "etzter_Kontakt", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Letzter Login.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Letzter_Login => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_L" +
        "etzter_Login", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Liefert eine Übersicht der vergebenen IPs aufgeteilt nach Subnetze!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Liefert_eine_Übersicht_der_vergebenen_IPs_auf => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Liefert_eine_" +
        "Übersicht_der_vergebenen_IPs_auf", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Listet alle Active Directory Computer auf!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Active_Directory_Computer_auf_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Active_Direc" +
        "tory_Computer_auf_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Listet alle Active Directory Domain Controller auf!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Active_Directory_Domain_Controller_auf_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Ac" +
        "tive_Directory_Domain_Controller_auf_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Listet alle Active Directory Domains auf!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Active_Directory_Domains_auf_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Active_Direc" +
        "tory_Domains_auf_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Listet alle Active Directory Forests auf!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Active_Directory_Forests_auf_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Active_Directory_F" +
        "orests_auf_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Listet alle Active Directory Gruppen auf!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Active_Directory_Gruppen_auf_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Active_Directory_G" +
        "ruppen_auf_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Listet alle Active Directory Kontakte auf!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Active_Directory_Kontakte_auf_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Active_Directory_K" +
        "ontakte_auf_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Listet alle Active Directory Organisations Einheiten auf!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Active_Directory_Organisations_Einheiten_auf_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Active_" +
        "Directory_Organisations_Einheiten_auf_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Listet alle Active Directory Replications auf!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Active_Directory_Replications_auf_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Ac" +
        "tive_Directory_Replications_auf_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Listet alle Active Directory Site Links auf!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Active_Directory_Site_Links_auf_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Ac" +
        "tive_Directory_Site_Links_auf_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Listet alle Active Directory Sites auf!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Active_Directory_Sites_auf_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Active_Direc" +
        "tory_Sites_auf_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Listet alle Active Directory Subnetze auf!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Active_Directory_Subnetze_auf_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Active_Direc" +
        "tory_Subnetze_auf_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Listet alle Active Directory Trusts auf!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Active_Directory_Trusts_auf_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Active_Direc" +
        "tory_Trusts_auf_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Listet alle Ansprechpartner auf!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Ansprechpartner_auf_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Ansprechpartner_auf" +
        "_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Listet alle Backup Jobs auf!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Backup_Jobs_auf_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Backup_Jobs_auf_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Listet alle Benutzer aus dem Active Directory auf!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Benutzer_aus_dem_Active_Directory_auf_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Be" +
        "nutzer_aus_dem_Active_Directory_auf_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Listet alle DHCP Scopes auf!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_DHCP_Scopes_auf_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_DHCP_Scopes_auf_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Listet alle DHCP Server auf!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_DHCP_Server_auf_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_DHCP_Server_auf_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Listet alle DNS Server auf!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_DNS_Server_auf_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_DNS_Server_auf_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Listet alle DNS Zonen auf!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_DNS_Zonen_auf_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_DNS_Zonen_auf_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Listet alle eigenen Geräte auf.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_eigenen_Geräte_auf => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_eigenen_Ge" +
        "räte_auf", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Listet alle Exchange Datenbanken auf!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Exchange_Datenbanken_auf_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Exchange_Da" +
        "tenbanken_auf_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Listet alle Exchange Server auf!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Exchange_Server_auf_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Exchange_Se" +
        "rver_auf_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Listet alle HyperV Hosts im Netzwerk auf!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_HyperV_Hosts_im_Netzwerk_auf_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_HyperV_" +
        "Hosts_im_Netzwerk_auf_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Listet alle HyperV Switches im Netzwerk auf!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_HyperV_Switches_im_Netzwerk_auf_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_HyperV_" +
        "Switches_im_Netzwerk_auf_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Listet alle HyperV VMs im Netzwerk auf!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_HyperV_VMs_im_Netzwerk_auf_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_HyperV_VMs" +
        "_im_Netzwerk_auf_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Listet alle IIS Server auf!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_IIS_Server_auf_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_IIS_Server_auf_", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Listet alle installierten Applikationen auf.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_installierten_Applikationen_auf => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_instal" +
        "lierten_Applikationen_auf", resourceCulture);

    /// <summary>
    ///   Looks up a localized string similar to Listet alle Lizenzen auf!.
    /// </summary>
    public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Lizenzen_auf_ => ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Lizenzen_auf_", resourceCulture);
}
