namespace Bradefen.Controls.Resources {
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class LocalizedStrings {
        
        /// <summary>
        ///  Sucht eine lokalisierte Zeichenfolge, die Listet alle LUNs im Netzwerk auf. ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_LUNs_im_Netzwerk_auf_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_" +
                        "LUNs_im_Netzwerk_auf_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Listet alle Netzwerkgeräte auf. ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Netzwerkgeräte_auf {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_" +
                        "Netzwerkgeräte_auf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Listet alle Notizen zu DHCP Servern auf. ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Notizen_zu_DHCP_Servern_auf_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_" +
                        "Notizen_zu_DHCP_Servern_auf_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Listet alle Notizen zu DNS Servern auf. ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Notizen_zu_DNS_Servern_auf_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_" +
                        "Notizen_zu_DNS_Servern_auf_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Listet alle Notizen zu Exchange Servern auf. ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Notizen_zu_Exchange_Servern_auf_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_" +
                        "Notizen_zu_Exchange_Servern_auf_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Listet alle Notizen zu IIS auf. ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Notizen_zu_IIS_auf_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_" +
                        "Notizen_zu_IIS_auf_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Listet alle Notizen zu SNMP Geräten auf. ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Notizen_zu_SNMP_Geräten_auf_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_" +
                        "Notizen_zu_SNMP_Geräten_auf_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Listet alle Notizen zu SQL Servern auf. ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Notizen_zu_SQL_Servern_auf_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_" +
                        "Notizen_zu_SQL_Servern_auf_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Listet alle Notizen zu Windows Geräten auf. ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Notizen_zu_Windows_Geräten_auf_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_" +
                        "Notizen_zu_Windows_Geräten_auf_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Listet alle Partner auf. ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Partner_auf_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_" +
                        "Partner_auf_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Listet alle Rechner mit installiertem Mac auf. ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Rechner_mit_installiertem_Mac_auf_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_" +
                        "Rechner_mit_installiertem_Mac_auf_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Listet alle Rechner mit installiertem Windows auf. ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Rechner_mit_installiertem_Windows_auf_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_" +
                        "Rechner_mit_installiertem_Windows_auf_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Listet alle Server mit installiertem Windows auf. ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Server_mit_installiertem_Windows_auf_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_" +
                        "Server_mit_installiertem_Windows_auf_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Listet alle SNMP Geräte auf. ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_SNMP_Geräte_auf_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_" +
                        "SNMP_Geräte_auf_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Listet alle SQL Server auf. ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_SQL_Server_auf_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_" +
                        "SQL_Server_auf_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Listet alle Switches und deren Port Daten auf. ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Switches_und_deren_Port_Daten_auf {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_" +
                        "Switches_und_deren_Port_Daten_auf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Listet alle virtuelle Maschinen auf (EvteTo Servern auf). ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_virtuelle_Maschinen_auf_EvteTo_Servern_auf_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_" +
                        "virtuelle_Maschinen_auf_EvteTo_Servern_auf_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Listet alle VLANs auf. ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_VLANs_auf {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_" +
                        "VLANs_auf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Listet alle EvteTo Hosts auf. ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_EvteTo_Hosts_auf_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_" +
                        "EvteTo_Hosts_auf_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Listet alle Workstations mit installiertem Linux auf. ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Workstations_mit_installiertem_Linux_auf_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_" +
                        "Workstations_mit_installiertem_Linux_auf_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Listet alle Workstations mit installiertem Windows auf. ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Workstations_mit_installiertem_Windows_auf_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_" +
                        "Workstations_mit_installiertem_Windows_auf_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Listet alle Zugangsverwaltungsrichtlinien auf. ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_Zugangsverwaltungsrichtlinien_auf_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_" +
                        "Zugangsverwaltungsrichtlinien_auf_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Listet alle zugewiesenen Ad User pro für Geräte auf ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_zugewiesenen_Ad_User_pro_für_Geräte_auf {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_alle_" +
                        "zugewiesenen_Ad_User_pro_für_Geräte_auf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Listet die Abhängigkeiten zwischen Servern und Prozessen auf. ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_die_Abhängigkeiten_zwischen_Servern_und_Prozessen_auf_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_die_A" +
                        "bhängigkeiten_zwischen_Servern_und_Prozessen_auf_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Listet die wichtigsten Kundeninformationen auf. ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_die_wichtigsten_Kundeninformationen_auf_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Listet_die_w" +
                        "ichtigsten_Kundeninformationen_auf_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lizenz Schlüssel ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Lizenz_Schlüssel {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Lizenz_Schlüssel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lizenzen ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Lizenzen {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Lizenzen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lizenztyp ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Lizenztyp {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Lizenztyp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die LUN Typ ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_LUN_Typ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_LUN_Typ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MAC Adresse ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_MAC_Adresse {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_MAC_Adresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Management Port ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Management_Port {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Management_Port", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maximale MAC Adresse ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Maximale_MAC_Adresse {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Maximale_MAC_" +
                        "Adresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Minimale MAC Adresse ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Minimale_MAC_Adresse {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Minimale_MAC_" +
                        "Adresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mitglied von ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Mitglied_von {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Mitglied_von", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mobiltelefon ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Mobiltelefon {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Mobiltelefon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Modell ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Modell {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Modell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Monat ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Monat {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Monat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nachname ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Nachname {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Nachname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Name {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name des ersten Ansprechpartners ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Name_des_ersten_Ansprechpartners {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Name_des_erste" +
                        "n_Ansprechpartners", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name des Netzwerkgeräts ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Name_des_Netzwerkgeräts {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Name_des_Netz" +
                        "werkgeräts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name des Switches ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Name_des_Switches {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Name_des_Swit" +
                        "ches", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name des VLAN ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Name_des_VLAN {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Name_des_VLAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name des zweiten Ansprechpartners ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Name_des_zweiten_Ansprechpartners {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Name_des_zwei" +
                        "ten_Ansprechpartners", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Net BIOS Domänen-Name ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Net_BIOS_Domänen_Name {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Net_BIOS_Domä" +
                        "nen_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzwerkgeräte ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Netzwerkgeräte {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Netzwerkgerät" +
                        "e", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Notiz ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Notiz {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Notiz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Notiz kurz ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Notiz_kurz {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Notiz_kurz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Numa Spanning aktiviert ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Numa_Spanning_aktiviert {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Numa_Spanning" +
                        "_aktiviert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Objekt Kategorie ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Objekt_Kategorie {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Objekt_Katego" +
                        "rie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Objekt Klasse ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Objekt_Klasse {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Objekt_Klasse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Öffentliche IP ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Öffentliche_IP {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Öffentliche_I" +
                        "P", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Organisationseinheit ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Organisationseinheit {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Organisations" +
                        "einheit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Organisiations Einheit ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Organisiations_Einheit {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Organisiation" +
                        "s_Einheit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Passwort ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Passwort {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Passwort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Port ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Port {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Port", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Port Typ ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Port_Typ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Port_Typ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Postleitzahl ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Postleitzahl {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Postleitzahl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Primärgruppen ID ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Primärgruppen_ID {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Primärgruppen" +
                        "_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Private IP ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Private_IP {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Private_IP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Produkt ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Produkt {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Produkt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Produkt Name ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Produkt_Name {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Produkt_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Produkt Version ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Produkt_Version {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Produkt_Versio" +
                        "n", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prozessmatrix ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Prozessmatrix {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Prozessmatrix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prozessor ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Prozessor {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Prozessor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Replication [Minutes] ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Replication__Minutes_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Replication__" +
                        "Minutes_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Replikationsintervall ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Replikationsintervall {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Replikationsi" +
                        "ntervall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Richtung ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Richtung {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Richtung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Richtung (als Zahl) ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Richtung__als_Zahl_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Richtung__als_" +
                        "Zahl_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RMMAgent Version ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_RMMAgent_Version {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_RMMAgent_Vers" +
                        "ion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rolle ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Rolle {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Rolle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Scope Lease Dauer ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Scope_Lease_Dauer {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Scope_Lease_D" +
                        "auer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Seriennummer ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Seriennummer {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Seriennummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Server IP ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Server_IP {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Server_IP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Server Name ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Server_Name {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Server_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Server Rack Bild ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Server_Rack_Bild {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Server_Rack_Bi" +
                        "ld", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Server Rack Rückseite Bild ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Server_Rack_Rückseite_Bild {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Server_Rack_Rü" +
                        "ckseite_Bild", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Serveranzahl ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Serveranzahl {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Serveranzahl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Serverinformationen ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Serverinformationen {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Serverinformat" +
                        "ionen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Signiert ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Signiert {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Signiert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SNMP Geräte Notizen ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_SNMP_Geräte_Notizen {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_SNMP_Geräte_N" +
                        "otizen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Software ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Software {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Software", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Softwarename ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Softwarename {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Softwarename", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Source Domain ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Source_Domain {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Source_Domain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Source Server ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Source_Server {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Source_Server", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speicher gesamt in GB ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Speicher_gesamt_in_GB {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Speicher_gesa" +
                        "mt_in_GB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speicher verwendet in GB ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Speicher_verwendet_in_GB {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Speicher_verw" +
                        "endet_in_GB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SQL Server Name ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_SQL_Server_Name {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_SQL_Server_Na" +
                        "me", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SQL Server Notizen ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_SQL_Server_Notizen {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_SQL_Server_No" +
                        "tizen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SSL Fingerabdruck ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_SSL_Fingerabdruck {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_SSL_Fingerabd" +
                        "ruck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stadt ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Stadt {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Stadt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Standard ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Standard {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Standard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Standardpfad der virtuellen Festplatte ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Standardpfad_der_virtuellen_Festplatte {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Stand" +
                        "ardpfad_der_virtuellen_Festplatte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Standort ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Standort {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Standort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Startzeitpunkt ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Startzeitpunkt {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Startzeitpunkt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Status ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Status {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Straße ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Straße {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Straße", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Subnetz ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Subnetz {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Subnetz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Subnetz Maske ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Subnetz_Maske {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Subnetz_Maske" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Supremo Version ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Supremo_Version {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Supremo_Versi" +
                        "on", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Switches ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Switches {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Switches", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Taktrate CPU ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Taktrate_CPU {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Taktrate_CPU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Target Domain ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Target_Domain {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Target_Domain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Telefon ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Telefon {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Telefon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Telefon (alternativ) ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Telefon__alternativ_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Telefon__alte" +
                        "rnativ_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Telefon (privat) ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Telefon__privat_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Telefon__priva" +
                        "t_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Telefonnummer ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Telefonnummer {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Telefonnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Telefonnummer des ersten Ansprechpartners ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Telefonnummer_des_ersten_Ansprechpartners {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Telefonnummer" +
                        "_des_ersten_Ansprechpartners", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Telefonnummer des zweiten Ansprechpartners ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Telefonnummer_des_zweiten_Ansprechpartners {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Telefonnummer" +
                        "_des_zweiten_Ansprechpartners", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Transportart ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Transportart {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Transportart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Typ ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Typ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Typ", resourceCulture);
            }
        }
    }
}
