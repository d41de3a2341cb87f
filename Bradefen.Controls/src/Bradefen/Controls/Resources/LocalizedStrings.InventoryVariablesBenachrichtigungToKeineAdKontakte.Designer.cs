namespace Bradefen.Controls.Resources {
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenketten usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class LocalizedStrings {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benachrichtigung aktiviert ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Benachrichtigung_aktiviert {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Benachrichti" +
                        "gung_aktiviert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzeranzahl ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Benutzeranzahl {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Benutzeranzahl" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzerdefinierter Name ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Benutzerdefinierter_Name {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Benutzerdefini" +
                        "erter_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzerdefinierter Typ ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Benutzerdefinierter_Typ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Benutzerdefini" +
                        "erter_Typ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzername ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Benutzername {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Benutzername" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beschreibung ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Beschreibung {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Beschreibung" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Betriebssystem ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Betriebssystem {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Betriebssyste" +
                        "m", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Betriebssystemversion ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Betriebssystemversion {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Betriebssyste" +
                        "mversion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Betriebszeit ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Betriebszeit {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Betriebszeit" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bevorzugte IPs ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Bevorzugte_IPs {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Bevorzugte_I" +
                        "Ps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bezeichnung ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Bezeichnung {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Bezeichnung" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bios-Veröffentlichungszeitpunkt ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Bios_Veröffentlichungszeitpunkt {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Bios_Veröffen" +
                        "tlichungszeitpunkt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bios-Version ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Bios_Version {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Bios_Version" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Boot-Zeitpunkt ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Boot_Zeitpunkt {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Boot_Zeitpunk" +
                        "t", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bundesland ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Bundesland {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Bundesland", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Computeranzahl ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Computeranzahl {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Computeranzah" +
                        "l", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CPU-Threads ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_CPU_Threads {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_CPU_Threads", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Kundenlogo konnte nicht gefunden werden! ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Das_Kundenlogo_konnte_nicht_gefunden_werden_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Das_Kundenlog" +
                        "o_konnte_nicht_gefunden_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Daten komprimiert ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Daten_komprimiert {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Daten_komprim" +
                        "iert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datum ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Datum {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Datum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datum mit Uhrzeit ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Datum_mit_Uhrzeit {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Datum_mit_Uhr" +
                        "zeit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Default External Data Root ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Default_External_Data_Root {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Default_Exter" +
                        "nal_Data_Root", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Delay ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Delay {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Delay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Kundenname konnte nicht ermittelt werden! ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Der_Kundenname_konnte_nicht_ermittelt_werden_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Der_Kundennam" +
                        "e_konnte_nicht_ermittelt_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Derzeit installierte RMM-Agent Version ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Derzeit_installierte_RMMAgent_Version {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Derzeit_insta" +
                        "llierte_RMMAgent_Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Derzeit installierte Supremo Version ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Derzeit_installierte_Supremo_Version {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Derzeit_insta" +
                        "llierte_Supremo_Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Derzeit installierte Windows Version ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Derzeit_installierte_Windows_Version {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Derzeit_insta" +
                        "llierte_Windows_Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DHCP-Server-Notizen ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_DHCP_Server_Notizen {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_DHCP_Server_N" +
                        "otizen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DHCP-Subnetz ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_DHCP_Subnetz {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_DHCP_Subnetz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die   DHCP-Subnetz mit reservierten Hosts ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_DHCP_Subnetz_mit_reservierten_Hosts {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_DHCP_Subnetz_" +
                        "mit_reservierten_Hosts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Kundeninformationen konnten nicht gefunden werden! ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Die_Kundeninformationen_konnten_nicht_gefunden_werden_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Die_Kundenin" +
                        "formationen_konnten_nicht_gefunden_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Mandant BIC konnte nicht ermittelt werden! ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Die_Mandant_BIC_konnte_nicht_ermittelt_werden_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Die_Mandant_B" +
                        "IC_konnte_nicht_ermittelt_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Prozessmatrix konnten nicht ermittelt werden! ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Die_Prozessmatrix_konnten_nicht_ermittelt_werden_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Die_Prozessma" +
                        "trix_konnten_nicht_ermittelt_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Telefonnummer des Kunden konnte nicht ermittelt werden! ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Die_Telefonnummer_des_Kunden_konnte_nicht_ermittelt_werden_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Die_Telefonnu" +
                        "mmer_des_Kunden_konnte_nicht_ermittelt_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Zugangsrichtlinien konnten nicht geladen werden! ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Die_Zugangsrichtlinien_konnten_nicht_geladen_werden_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Die_Zugangsric" +
                        "htlinien_konnten_nicht_geladen_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DNS-Domänen-Name ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_DNS_Domänen_Name {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_DNS_Domänen_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DNS-Hostname ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_DNS_Hostname {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_DNS_Hostname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DNS-Server-Notizen ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_DNS_Server_Notizen {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_DNS_Server_No" +
                        "tizen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DNS-Serveranzahl ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_DNS_Serveranzahl {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_DNS_Serveranza" +
                        "hl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DNS-Zonen ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_DNS_Zonen {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_DNS_Zonen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Domäne ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Domäne {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Do" +
                        "mäne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Domänen-ID ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Domänen_ID {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Do" +
                        "mänen_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Domänen Mode ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Domänen_Mode {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Domänen_Mode" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Domänen Mode (als Zahl) ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Domänen_Mode__als_Zahl_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Domänen_Mode_" +
                        "_als_Zahl_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die E-Mail ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_E_Mail {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_E_Mail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die E-Mail (alternativ) ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_E_Mail__alternativ_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_E_Mail__alter" +
                        "nativ_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die E-Mail des ersten Ansprechpartners ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_E_Mail_des_ersten_Ansprechpartners {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_E_Mail_des_er" +
                        "sten_Ansprechpartners", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die E-Mail des zweiten Ansprechpartners ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_E_Mail_des_zweiten_Ansprechpartners {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_E_Mail_des_zw" +
                        "eiten_Ansprechpartners", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ein Fehler ist aufgetreten! ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Ein_Fehler_ist_aufgetreten_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Ein_Fehler_is" +
                        "t_aufgetreten_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eindeutiger Name ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Eindeutiger_Name {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Eindeutiger_N" +
                        "ame", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Enabled State ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Enabled_State {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Enabled_State" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Endzeitpunkt ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Endzeitpunkt {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Endzeitpunkt" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstellt am ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Erstellt_am {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Erstellt_am" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist ein Fehler aufgetreten! ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Es_ist_ein_Fehler_aufgetreten_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Es_ist_ein_Fe" +
                        "hler_aufgetreten_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es konnte kein Kommentar gefunden werden! ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Es_konnte_kein_Kommentar_gefunden_werden_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Es_konnte_kei" +
                        "n_Kommentar_gefunden_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es konnte kein Server Rack Bild mit dieser I3D gefunden werden! ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Es_konnte_kein_Server_Rack_Bild_mit_dieser_I3D_gefunden_werden_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Es_konnte_kei" +
                        "n_Server_Rack_Bild_mit_dieser_I3D_gefunden_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es konnten keine Partner gefunden werden! ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Es_konnten_keine_Partner_gefunden_werden_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Es_konnten_ke" +
                        "ine_Partner_gefunden_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Exchange-Datenbank ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Exchange_Datenbank {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Exchange_Date" +
                        "nbank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Exchange-Server-Notizen ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Exchange_Server_Notizen {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Exchange_Serv" +
                        "er_Notizen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Exchange-Server-Anzahl ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Exchangeserveranzahl {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Exchangeserve" +
                        "ranzahl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fax ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Fax {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Fax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fax (privat) ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Fax__privat_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Fax__privat_" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehlerursache ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Fehlerursache {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Fehlerursache" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Firma ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Firma {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Firma", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Firmen-Fax ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Firmen_Fax {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Firmen_Fax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Firmen-Fax-Adresse ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Firmen_Fax_Adresse {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Firmen_Fax_Ad" +
                        "resse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Forest Mode (als Zahl) ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Forest_Mode__als_Zahl_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Forest_Mode_" +
                        "_als_Zahl_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geändert am ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Geändert_am {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Geändert_am" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geburtstag ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Geburtstag {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Geburtstag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gerät ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Gerät {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Ge" +
                        "rät", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geräte-Name ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Geräte_Name {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Gerä" +
                        "te_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geräteart ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Geräteart {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Geräteart" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gibt den Link der Internetseite des Kunden an.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Gibt_den_Link_der_Internetseite_des_Kunden_an {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Gibt_den_Link" +
                        "_der_Internetseite_des_Kunden_an", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gibt die Adresse vom Kunden an. ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Gibt_die_Adresse_vom_Kunden_an {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Gibt_die_Adre" +
                        "sse_vom_Kunden_an", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gibt die E-Mail Adresse vom Kunden an. ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Gibt_die_E_Mail_Adresse_vom_Kunden_an {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Gibt_die_E_Mai" +
                        "l_Adresse_vom_Kunden_an", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gibt die Fax Adresse vom Kunden an. ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Gibt_die_Fax_Adresse_vom_Kunden_an {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Gibt_die_Fax_" +
                        "Adresse_vom_Kunden_an", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gibt die Kundennummer an. ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Gibt_die_Kundennummer_an {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Gibt_die_Kund" +
                        "ennummer_an", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Gruppe {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Gruppe" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppen-Name ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Gruppen_Name {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Gruppen" +
                        "_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppiert ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Gruppiert {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Gruppier" +
                        "t", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Health State ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Health_State {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Health_State" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hersteller ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Hersteller {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_He" +
                        "rsteller", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Host Identifier ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Host_Identifier {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Ho" +
                        "st_Identifier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Host IP Adresse ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Host_IP_Adresse {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Ho" +
                        "st_IP_Adresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Host Name ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Host_Name {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Ho" +
                        "st_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Host VM Names ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Host_VM_Names {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Host_VM" +
                        "_Names", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die HyperV Hosts ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_HyperV_Hosts {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_H" +
                        "yperV_Hosts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die HyperV Switches ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_HyperV_Switches {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_H" +
                        "yperV_Switches", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Identifier ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Identifier {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Id" +
                        "entifier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IIS-Notizen ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_IIS_Notizen {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_II" +
                        "S_Notizen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Installationszeitpunkt ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Installationszeitpunkt {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_In" +
                        "stallationszeitpunkt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Integriert ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Integriert {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_In" +
                        "tegriert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IP-Adresse ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_IP_Adresse {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_IP" +
                        "_Adresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IP-Übersicht ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_IP_Übersicht {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_IP" +
                        "_Übersicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Jahr ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Jahr {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Ja" +
                        "hr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kategorie ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Kategorie {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Ka" +
                        "tegorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Active Directory Benutzer gefunden, bitte inventarisieren Sie zuerst das Netzwerk! ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Active_Directory_Benutzer_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Active_" +
                        "Directory_Benutzer_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Active Directory Computer gefunden, bitte inventarisieren Sie zuerst das Netzwerk! ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Active_Directory_Computer_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Active_" +
                        "Directory_Computer_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Active Directory Domain Controller gefunden, bitte inventarisieren Sie zuerst das Netzwerk! ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Active_Directory_Domain_Controller_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Active_" +
                        "Directory_Domain_Controller_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netz" +
                        "werk_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Skript-Kategorie ändern ähnelt.
        /// </summary>
        public static string AddMonScriptCategoryViewModel_SkriptKategorieÄndern {
            get {
                return ResourceManager.GetString("AddMonScriptCategoryViewModel_SkriptKategorieÄndern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Skript-Kategorie hinzufügen ähnelt.
        /// </summary>
        public static string AddMonScriptCategoryViewModel_SkriptKategorieHinzufügen {
            get {
                return ResourceManager.GetString("AddMonScriptCategoryViewModel_SkriptKategorieHinzufügen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Skript-Kategorie speichern ähnelt.
        /// </summary>
        public static string AddMonScriptCategoryViewModel_SpeichereSkriptKategorie {
            get {
                return ResourceManager.GetString("AddMonScriptCategoryViewModel_SpeichereSkriptKategorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Active Directory Domains gefunden, bitte inventarisieren Sie zuerst das Netzwerk! ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Active_Directory_Domains_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Active_" +
                        "Directory_Domains_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Active Directory Forests gefunden, bitte inventarisieren Sie zuerst das Netzwerk! ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Active_Directory_Forests_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Active_" +
                        "Directory_Forests_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Active Directory Gruppen gefunden, bitte inventarisieren Sie zuerst das Netzwerk! ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Active_Directory_Gruppen_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Active_" +
                        "Directory_Gruppen_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Active Directory Kontakte gefunden, bitte inventarisieren Sie zuerst das Netzwerk! ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Active_Directory_Kontakte_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Keine_Active_" +
                        "Directory_Kontakte_gefunden__bitte_inventarisieren_Sie_zuerst_das_Netzwerk_", resourceCulture);
            }
        }
    }
}
