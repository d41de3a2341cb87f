/*
 * Exposes localized display text as read-only static string properties of LocalizedStrings. Each
 * getter passes one fixed key and resourceCulture to ResourceManager.GetString and returns
 * whatever that call yields. This code keeps no state of its own beyond those two members, and it
 * caches nothing, so every read does a fresh lookup and the text follows whatever culture
 * resourceCulture holds at that moment. Most keys are the property name character for character.
 * Some keys contain spaces, colons, dots or an exclamation mark, which identifiers cannot hold, so
 * their property names use underscores in those places. A few long keys are written as two
 * literals joined with +, which C# folds into one constant key at compile time.
 */
namespace Bradefen.Controls.Resources {
    public partial class LocalizedStrings {
        
        /// <summary>
        /// The key is the property name exactly, including the double underscore before als and the
        /// final underscore. A resource entry written with single underscores, or without the
        /// trailing one, would not match this lookup.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Typ__als_Zahl_ {
            get {
                // The lookup runs on every read of the property. If resourceCulture changes
                // between two reads, the second read can return different text, while a caller
                // that stored the first result keeps the earlier string.
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Typ__als_Zahl_", resourceCulture);
            }
        }
        
        /// <summary>
        /// Key and property name are kept as identical literals. Renaming the property does not
        /// change the key. Renaming the entry in the resource data requires editing this string to
        /// match.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Uhrzeit {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Uhrzeit", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ü appears both in the identifier and in the key. The lookup compares the key as
        /// written, so the resource entry must contain the same ü, not a spelling such as ue.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Unterstützt_Wake_On_Lan {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Unterstützt_Wake_On_Lan", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key keeps the property's casing, with everything after the first letter in
        /// lowercase. ResourceManager matches names case-sensitively unless its IgnoreCase flag is
        /// set, so the resource entry needs this exact casing.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Useraccountcontrol {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Useraccountcontrol", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key starts with the long shared prefix followed by vCenter_IP, and the lowercase v
        /// is kept as written. A change in letter case in either place is enough to break the match
        /// described above.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_vCenter_IP {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_vCenter_IP", resourceCulture);
            }
        }
        
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Verfügbarar_Speicher_gesamt_in_GB {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Verfügbarar_Speicher_gesamt_in_GB", resourceCulture);
            }
        }
        
        /// <summary>
        /// Because of its group prefix, this key stays distinct from any other key ending in
        /// Version in the same resource set, so each can carry its own text.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Version {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Version", resourceCulture);
            }
        }
        
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Vertrag {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Vertrag", resourceCulture);
            }
        }
        
        /// <summary>
        /// Verwendeter_Speicher_in_GB and the Speicher_gesamt key above are separate entries. Each
        /// read resolves its own key, so their texts can differ per culture.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Verwendeter_Speicher_in_GB {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Verwendeter_Speicher_in_GB", resourceCulture);
            }
        }
        
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_VLANs {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_VLANs", resourceCulture);
            }
        }
        
        /// <summary>
        /// VM_Anzahl and the VM_Hosts_Anzahl key below share a leading segment. GetString matches
        /// whole keys, so a missing entry for one is never filled from the other.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_VM_Anzahl {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_VM_Anzahl", resourceCulture);
            }
        }
        
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_VM_Hosts_Anzahl {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_VM_Hosts_Anzahl", resourceCulture);
            }
        }
        
        /// <summary>
        /// VM_Name follows the same pattern: the property name and the key string share the full
        /// prefix and the final segment unchanged.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_VM_Name {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_VM_Name", resourceCulture);
            }
        }
        
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_VMotion_aktiviert {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_VMotion_aktiviert", resourceCulture);
            }
        }
        
        /// <summary>
        /// The EvteTo segment is carried into the key as it stands, as is the case for the
        /// EvteTo_Maschinen key that follows. Both strings must keep that exact segment to match
        /// their entries.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_EvteTo_Hosts {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_EvteTo_Hosts", resourceCulture);
            }
        }
        
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_EvteTo_Maschinen {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_EvteTo_Maschinen", resourceCulture);
            }
        }
        
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Vorname {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Vorname", resourceCulture);
            }
        }
        
        /// <summary>
        /// Web_Adresse keeps its underscore in the key. The key itself contains no space or hyphen;
        /// the underscore is part of the entry's name.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Web_Adresse {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Web_Adresse", resourceCulture);
            }
        }
        
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Windows_Geräte_Notizen {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Windows_Geräte_Notizen", resourceCulture);
            }
        }
        
        /// <summary>
        /// Windows_Server, Windows_Version, Windows_Versionsstand and Windows_Workstations are four
        /// separate keys. Whole-key matching means that Windows_Version is not a prefix lookup for
        /// Windows_Versionsstand.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Windows_Server {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Windows_Server", resourceCulture);
            }
        }
        
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Windows_Version {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Windows_Version", resourceCulture);
            }
        }
        
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Windows_Versionsstand {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Windows_Versionsstand", resourceCulture);
            }
        }
        
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Windows_Workstations {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Windows_Workstations", resourceCulture);
            }
        }
        
        /// <summary>
        /// Wochentag is a different entry from the Zeigt_den_momentanen_Wochentag_an_ key further
        /// down. A caller must pick the property whose key holds the text it wants.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Wochentag {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Wochentag", resourceCulture);
            }
        }
        
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Workstation_Anzahl {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Workstation_Anzahl", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Zeigt_..._an_ keys from here on end with an underscore, and the key strings carry
        /// that underscore too. Dropping it from either the literal or the resource entry would
        /// make the lookup miss.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_das_Kundenlogo_an_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_das_Kundenlogo_an_", resourceCulture);
            }
        }
        
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_das_momentane_Datum_an_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_das_momentane_Datum_an_", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key extends the Zeigt_das_momentane_Datum key above with a further segment. Since
        /// matching covers the full key, the two entries are resolved separately and never share
        /// text.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_das_momentane_Datum_mit_der_Uhrzeit_an_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_das_momentane_Datum_mit_der_Uhrzeit_an_", resourceCulture);
            }
        }
        
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_das_momentane_Jahr_an_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_das_momentane_Jahr_an_", resourceCulture);
            }
        }
        
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_den_Kundenname_an_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_den_Kundenname_an_", resourceCulture);
            }
        }
        
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_den_momentanen_Monat_an_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_den_momentanen_Monat_an_", resourceCulture);
            }
        }
        
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_den_momentanen_Wochentag_an_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_den_momentanen_Wochentag_an_", resourceCulture);
            }
        }
        
        /// <summary>
        /// The keys from here through the Workstations one end in _an, with no trailing underscore,
        /// unlike the Zeigt_..._an_ keys around them. Each literal mirrors its own property name,
        /// so the resource entries must follow the same endings.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_die_Anzahl_der_Benutzer_an {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_die_Anzahl_der_Benutzer_an", resourceCulture);
            }
        }
        
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_die_Anzahl_der_Computer_an {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_die_Anzahl_der_Computer_an", resourceCulture);
            }
        }
        
        /// <summary>
        /// DNS_Server keeps its uppercase letters and its underscore inside the key. Under
        /// case-sensitive matching, a resource entry spelled Dns would not be found.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_die_Anzahl_der_DNS_Server_an {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_die_Anzahl_der_DNS_Server_an", resourceCulture);
            }
        }
        
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_die_Anzahl_der_Exchangeserver_an {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_die_Anzahl_der_Exchangeserver_an", resourceCulture);
            }
        }
        
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_die_Anzahl_der_Server_an {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_die_Anzahl_der_Server_an", resourceCulture);
            }
        }
        
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_die_Anzahl_der_VM_Hosts_an {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_die_Anzahl_der_VM_Hosts_an", resourceCulture);
            }
        }
        
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_die_Anzahl_der_VMs_an {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_die_Anzahl_der_VMs_an", resourceCulture);
            }
        }
        
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_die_Anzahl_der_Workstations_an {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_die_Anzahl_der_Workstations_an", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key returns to the trailing-underscore form used by the Zeigt_..._an_ keys above
        /// the Anzahl group.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_die_momentane_Uhrzeit_an_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_die_momentane_Uhrzeit_an_", resourceCulture);
            }
        }
        
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_die_momentane_Version_der_Dokumentation_an_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_die_momentane_Version_der_Dokumentation_an_", resourceCulture);
            }
        }
        
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_die_Telefonnummer_des_Kunden_an_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_die_Telefonnummer_des_Kunden_an_", resourceCulture);
            }
        }
        
        /// <summary>
        /// Server_Rack_Bild sits inside the key with its underscores exactly as in the property
        /// name. The key stays a single unbroken literal.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_ein_Server_Rack_Bild_an_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zeigt_ein_Server_Rack_Bild_an_", resourceCulture);
            }
        }
        
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Ziel_Server {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Ziel_Server", resourceCulture);
            }
        }
        
        /// <summary>
        /// Zonen_Name, Zonen_Typ and Zonen_Typ__als_Zahl_ are three entries. Zonen_Typ__als_Zahl_
        /// is also distinct from the plain Typ__als_Zahl_ key at the top of the file, even though
        /// both end the same way.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zonen_Name {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zonen_Name", resourceCulture);
            }
        }
        
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zonen_Typ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zonen_Typ", resourceCulture);
            }
        }
        
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zonen_Typ__als_Zahl_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zonen_Typ__als_Zahl_", resourceCulture);
            }
        }
        
        /// <summary>
        /// Zugang, Zugangsverwaltung, Zugangsverwaltung__Klartext_ and
        /// Zugangsverwaltungsrichtlinien are four separate keys. No one of them stands in for
        /// another when an entry is absent.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zugang {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zugang", resourceCulture);
            }
        }
        
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zugangsverwaltung {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zugangsverwaltung", resourceCulture);
            }
        }
        
        /// <summary>
        /// The double underscore and the trailing underscore are both part of this key. This
        /// matches the form of the als_Zahl keys.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zugangsverwaltung__Klartext_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zugangsverwaltung__Klartext_", resourceCulture);
            }
        }
        
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zugangsverwaltungsrichtlinien {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zugangsverwaltungsrichtlinien", resourceCulture);
            }
        }
        
        /// <summary>
        /// Zuletzt_aktualisiert closes the run of keys that carry the GetInventoryVariables
        /// segment.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zuletzt_aktualisiert {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zuletzt_aktualisiert", resourceCulture);
            }
        }
        
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zusätzliche_Informationen {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Zusätzliche_Informationen", resourceCulture);
            }
        }
        
        /// <summary>
        /// From here through the Zuerst_gefunden_am key, the keys use the shorter
        /// DocumentationPageVariableTemplateCollection_ prefix without the GetInventoryVariables
        /// segment. Their literals must keep that shorter form.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_IsReserved {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_IsReserved", resourceCulture);
            }
        }
        
        public static string DocumentationPageVariableTemplateCollection_Kommentar {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_Kommentar", resourceCulture);
            }
        }
        
        public static string DocumentationPageVariableTemplateCollection_Laufwerk {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_Laufwerk", resourceCulture);
            }
        }
        
        /// <summary>
        /// The property name is the whole key written as one identifier. The getter below spells
        /// the same key as two literals.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_Liste_von_Laufwerken_und_deren_Widerherstellungsschlüssel {
            get {
                // The two literals split the key in the middle of the final word. C# joins them
                // into one constant key, so an edit to either half alone changes the key and the
                // lookup misses.
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_Liste_von_Laufwerken_und_deren_Widerherstellungssc" +
                        "hlüssel", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is the last word of the concatenated key above, standing on its own. It is a
        /// separate entry, and reading one property never returns the other's text.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_Widerherstellungsschlüssel {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_Widerherstellungsschlüssel", resourceCulture);
            }
        }
        
        public static string DocumentationPageVariableTemplateCollection_Zuerst_gefunden_am {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_Zuerst_gefunden_am", resourceCulture);
            }
        }
        
        /// <summary>
        /// The keys switch to the DocumentationPageView_ prefix here and keep it through the
        /// Spaltenreihenfolge_bearbeiten key.
        /// </summary>
        public static string DocumentationPageView_Als_PDF_in_Dokumente_speichern {
            get {
                return ResourceManager.GetString("DocumentationPageView_Als_PDF_in_Dokumente_speichern", resourceCulture);
            }
        }
        
        public static string DocumentationPageView_Ausgewählte_Variable_entfernen {
            get {
                return ResourceManager.GetString("DocumentationPageView_Ausgewählte_Variable_entfernen", resourceCulture);
            }
        }
        
        /// <summary>
        /// DocumentationPageView_Entfernen, DocumentationPageView_Löschen and the unprefixed
        /// Löschen key further down are three separate entries. The prefix lets this view's text be
        /// set apart from the shared one.
        /// </summary>
        public static string DocumentationPageView_Entfernen {
            get {
                return ResourceManager.GetString("DocumentationPageView_Entfernen", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key and the next one differ in a single letter, ö against ü. They are two
        /// independent entries, and each property resolves only its own key.
        /// </summary>
        public static string DocumentationPageView_Hinzufögen {
            get {
                return ResourceManager.GetString("DocumentationPageView_Hinzufögen", resourceCulture);
            }
        }
        
        public static string DocumentationPageView_Hinzufügen {
            get {
                return ResourceManager.GetString("DocumentationPageView_Hinzufügen", resourceCulture);
            }
        }
        
        /// <summary>
        /// Hochformat here and Querformat further down are separate keys with the same view prefix.
        /// Each has its own translation entry.
        /// </summary>
        public static string DocumentationPageView_Hochformat {
            get {
                return ResourceManager.GetString("DocumentationPageView_Hochformat", resourceCulture);
            }
        }
        
        public static string DocumentationPageView_Inhalt_wird_geladen {
            get {
                return ResourceManager.GetString("DocumentationPageView_Inhalt_wird_geladen", resourceCulture);
            }
        }
        
        public static string DocumentationPageView_Löschen {
            get {
                return ResourceManager.GetString("DocumentationPageView_Löschen", resourceCulture);
            }
        }
        
        public static string DocumentationPageView_Nach_oben_verschieben {
            get {
                return ResourceManager.GetString("DocumentationPageView_Nach_oben_verschieben", resourceCulture);
            }
        }
        
        public static string DocumentationPageView_Nach_unten_verschieben {
            get {
                return ResourceManager.GetString("DocumentationPageView_Nach_unten_verschieben", resourceCulture);
            }
        }
        
        public static string DocumentationPageView_Querformat {
            get {
                return ResourceManager.GetString("DocumentationPageView_Querformat", resourceCulture);
            }
        }
        
        public static string DocumentationPageView_Spaltenreihenfolge_bearbeiten {
            get {
                return ResourceManager.GetString("DocumentationPageView_Spaltenreihenfolge_bearbeiten", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DocumentationPageViewModel_Delete_ prefix groups this key with the next one. They
        /// are still two entries, and each is read through its own property.
        /// </summary>
        public static string DocumentationPageViewModel_Delete_Dokumentation_löschen {
            get {
                return ResourceManager.GetString("DocumentationPageViewModel_Delete_Dokumentation_löschen", resourceCulture);
            }
        }
        
        public static string DocumentationPageViewModel_Delete_Möchten_Sie_die_Dokumentationsseite_jetzt_löschen_ {
            get {
                return ResourceManager.GetString("DocumentationPageViewModel_Delete_Möchten_Sie_die_Dokumentationsseite_jetzt_löschen_", resourceCulture);
            }
        }
        
        public static string DocumentationPageViewModel_Die_gewählte_Vorlage_wurde_erfolgreich_gespeichert {
            get {
                return ResourceManager.GetString("DocumentationPageViewModel_Die_gewählte_Vorlage_wurde_erfolgreich_gespeichert", resourceCulture);
            }
        }
        
        /// <summary>
        /// The property name spells the whole key as one identifier. The getter splits it across
        /// two literals.
        /// </summary>
        public static string DocumentationPageViewModel_PDF_wurde_erfolgreich_in_den_Dokumenten_gespeichert_Bitte_aktualisieren_sie_den_Kundenbaum {
            get {
                // The split falls inside a word of the key. The compiler joins the two halves into
                // one constant, so both pieces must be edited together to keep the key intact.
                return ResourceManager.GetString("DocumentationPageViewModel_PDF_wurde_erfolgreich_in_den_Dokumenten_gespeichert_Bitte_aktualisi" +
                        "eren_sie_den_Kundenbaum", resourceCulture);
            }
        }
        
        public static string DocumentationPageViewModel_SaveTo_Dokument_öffnen {
            get {
                return ResourceManager.GetString("DocumentationPageViewModel_SaveTo_Dokument_öffnen", resourceCulture);
            }
        }
        
        public static string DocumentationPageViewModel_SaveTo_Möchten_Sie_das_Dokument_jetzt_öffnen_ {
            get {
                return ResourceManager.GetString("DocumentationPageViewModel_SaveTo_Möchten_Sie_das_Dokument_jetzt_öffnen_", resourceCulture);
            }
        }
        
        /// <summary>
        /// Donnerstag, like Freitag further down, is a key with no view prefix. Any caller that
        /// reads it gets the same shared entry.
        /// </summary>
        public static string Donnerstag {
            get {
                return ResourceManager.GetString("Donnerstag", resourceCulture);
            }
        }
        
        public static string DruckereinstellungenKönntenNichtEntferntWerden01 {
            get {
                return ResourceManager.GetString("DruckereinstellungenKönntenNichtEntferntWerden01", resourceCulture);
            }
        }
        
        /// <summary>
        /// The three DuplexModes_ keys, ending in Horizontal, KeinDuplex and Vertical, each match
        /// their property names exactly.
        /// </summary>
        public static string DuplexModes_Horizontal {
            get {
                return ResourceManager.GetString("DuplexModes_Horizontal", resourceCulture);
            }
        }
        
        public static string DuplexModes_KeinDuplex {
            get {
                return ResourceManager.GetString("DuplexModes_KeinDuplex", resourceCulture);
            }
        }
        
        public static string DuplexModes_Vertical {
            get {
                return ResourceManager.GetString("DuplexModes_Vertical", resourceCulture);
            }
        }
        
        /// <summary>
        /// The DuplicateBinsettingsView_ keys keep the same casing as their property names. That
        /// includes the lowercase s in Binsettings, which case-sensitive matching requires the
        /// resource entry to repeat.
        /// </summary>
        public static string DuplicateBinsettingsView_DruckerEinstellungVerwenden {
            get {
                return ResourceManager.GetString("DuplicateBinsettingsView_DruckerEinstellungVerwenden", resourceCulture);
            }
        }
        
        public static string DuplicateBinsettingsView_DruckerfachEinstellungen {
            get {
                return ResourceManager.GetString("DuplicateBinsettingsView_DruckerfachEinstellungen", resourceCulture);
            }
        }
        
        public static string DuplicateBinsettingsView_EinstellungenFürDenReport {
            get {
                return ResourceManager.GetString("DuplicateBinsettingsView_EinstellungenFürDenReport", resourceCulture);
            }
        }
        
        public static string DuplicateBinsettingsView_StandardreportFürDuplikate {
            get {
                return ResourceManager.GetString("DuplicateBinsettingsView_StandardreportFürDuplikate", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key contains a colon and a dot that an identifier cannot hold, so the property name
        /// replaces both with underscores. For example, the key dxb:BarButtonItem.Content_Export is
        /// exposed as dxb_BarButtonItem_Content_Export.
        /// </summary>
        public static string dxb_BarButtonItem_Content_Export {
            get {
                return ResourceManager.GetString("dxb:BarButtonItem.Content_Export", resourceCulture);
            }
        }
        
        public static string dxb_BarButtonItem_Content_In_Vorlagenpool_aufnehmen {
            get {
                return ResourceManager.GetString("dxb:BarButtonItem.Content_In_Vorlagenpool_aufnehmen", resourceCulture);
            }
        }
        
        public static string dxb_BarButtonItem_Content_Neue_Seite {
            get {
                return ResourceManager.GetString("dxb:BarButtonItem.Content_Neue_Seite", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key also contains spaces, which the property name turns into underscores. The key
        /// dxb:BarButtonItem.Content_Save on device is reached through
        /// dxb_BarButtonItem_Content_Save_on_device, and the spaces must stay in the literal.
        /// </summary>
        public static string dxb_BarButtonItem_Content_Save_on_device {
            get {
                return ResourceManager.GetString("dxb:BarButtonItem.Content_Save on device", resourceCulture);
            }
        }
        
        public static string dxb_BarButtonItem_Content_SaveAsNewVersion {
            get {
                return ResourceManager.GetString("dxb:BarButtonItem.Content_SaveAsNewVersion", resourceCulture);
            }
        }
        
        public static string dxb_BarButtonItem_Content_Speichern {
            get {
                return ResourceManager.GetString("dxb:BarButtonItem.Content_Speichern", resourceCulture);
            }
        }
        
        /// <summary>
        /// The dxg:, dxlc: and dxr: keys below follow the same mapping, with the colon and the dot
        /// becoming underscores in the property name. For example, the key
        /// dxg:GridColumn.Header_Wert is read through dxg_GridColumn_Header_Wert.
        /// </summary>
        public static string dxg_GridColumn_Header_Anzeigen {
            get {
                return ResourceManager.GetString("dxg:GridColumn.Header_Anzeigen", resourceCulture);
            }
        }
        
        public static string dxg_GridColumn_Header_Spalte {
            get {
                return ResourceManager.GetString("dxg:GridColumn.Header_Spalte", resourceCulture);
            }
        }
        
        public static string dxg_GridColumn_Header_Wert {
            get {
                return ResourceManager.GetString("dxg:GridColumn.Header_Wert", resourceCulture);
            }
        }
        
        public static string dxlc_LayoutGroup_Header_Ausgewählte_Spalten {
            get {
                return ResourceManager.GetString("dxlc:LayoutGroup.Header_Ausgewählte_Spalten", resourceCulture);
            }
        }
        
        public static string dxlc_LayoutGroup_Header_Filterbedingung {
            get {
                return ResourceManager.GetString("dxlc:LayoutGroup.Header_Filterbedingung", resourceCulture);
            }
        }
        
        public static string dxr_RibbonPageGroup_Caption_Dokumentation {
            get {
                return ResourceManager.GetString("dxr:RibbonPageGroup.Caption_Dokumentation", resourceCulture);
            }
        }
        
        /// <summary>
        /// The EditDiagramItemRichTextView_ keys and the EditDiagrammItemZLevelView_ keys below use
        /// differently spelled prefixes. Each literal must keep its own spelling, because keys
        /// match only in full.
        /// </summary>
        public static string EditDiagramItemRichTextView_Abbrechen {
            get {
                return ResourceManager.GetString("EditDiagramItemRichTextView_Abbrechen", resourceCulture);
            }
        }
        
        public static string EditDiagramItemRichTextView_Übernehmen {
            get {
                return ResourceManager.GetString("EditDiagramItemRichTextView_Übernehmen", resourceCulture);
            }
        }
        
        /// <summary>
        /// This Abbrechen key, the one above it and the one under EditNetworkMapView_ are three
        /// separate entries. The view prefix decides which entry a caller gets.
        /// </summary>
        public static string EditDiagrammItemZLevelView_Abbrechen {
            get {
                return ResourceManager.GetString("EditDiagrammItemZLevelView_Abbrechen", resourceCulture);
            }
        }
        
        public static string EditDiagrammItemZLevelView_Ebene {
            get {
                return ResourceManager.GetString("EditDiagrammItemZLevelView_Ebene", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is a sentence with spaces and a final period. The property name turns each space
        /// and the period into underscores, which is why it ends in an underscore.
        /// </summary>
        public static string EditDiagrammItemZLevelView_ganz_hinten_und_je_größer_die_Ebene_desto_weiter_im_Vordergrund_wird_es_dargestellt_ {
            get {
                // The key is split across two literals in the middle of a word. The compiler folds
                // them into one constant, so the space and the period must stay exactly as written
                // in both halves.
                return ResourceManager.GetString("EditDiagrammItemZLevelView_ganz hinten und je größer die Ebene desto weiter im Vordergrund w" +
                        "ird es dargestellt.", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key also contains spaces and ends with an exclamation mark. In the property name
        /// those become underscores, with the mark becoming the trailing one.
        /// </summary>
        public static string EditDiagrammItemZLevelView_Hier_können_Sie_einstellen_in_welcher_Reihenfolge_die_Elemente_angezeigt_werden_ {
            get {
                return ResourceManager.GetString("EditDiagrammItemZLevelView_Hier können Sie einstellen in welcher Reihenfolge die Elemente an" +
                        "gezeigt werden!", resourceCulture);
            }
        }
        
        /// <summary>
        /// Höher and Tiefer further down are separate keys under the same prefix. Each has its own
        /// entry.
        /// </summary>
        public static string EditDiagrammItemZLevelView_Höher {
            get {
                return ResourceManager.GetString("EditDiagrammItemZLevelView_Höher", resourceCulture);
            }
        }
        
        public static string EditDiagrammItemZLevelView_Text {
            get {
                return ResourceManager.GetString("EditDiagrammItemZLevelView_Text", resourceCulture);
            }
        }
        
        public static string EditDiagrammItemZLevelView_Tiefer {
            get {
                return ResourceManager.GetString("EditDiagrammItemZLevelView_Tiefer", resourceCulture);
            }
        }
        
        public static string EditDiagrammItemZLevelView_Typ {
            get {
                return ResourceManager.GetString("EditDiagrammItemZLevelView_Typ", resourceCulture);
            }
        }
        
        public static string EditDiagrammItemZLevelView_Übernehmen {
            get {
                return ResourceManager.GetString("EditDiagrammItemZLevelView_Übernehmen", resourceCulture);
            }
        }
        
        public static string EditNetworkMapView_Abbrechen {
            get {
                return ResourceManager.GetString("EditNetworkMapView_Abbrechen", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key contains a space between Erstellt and am, while the property name uses an
        /// underscore there. Erstellt von below follows the same pattern.
        /// </summary>
        public static string EditNetworkMapView_Erstellt_am {
            get {
                return ResourceManager.GetString("EditNetworkMapView_Erstellt am", resourceCulture);
            }
        }
        
        public static string EditNetworkMapView_Erstellt_von {
            get {
                return ResourceManager.GetString("EditNetworkMapView_Erstellt von", resourceCulture);
            }
        }
        
        public static string EditNetworkMapView_Neu {
            get {
                return ResourceManager.GetString("EditNetworkMapView_Neu", resourceCulture);
            }
        }
        
        public static string EditNetworkMapView_Übernehmen {
            get {
                return ResourceManager.GetString("EditNetworkMapView_Übernehmen", resourceCulture);
            }
        }
        
        public static string EsSindKeineReportsVerfügbar {
            get {
                return ResourceManager.GetString("EsSindKeineReportsVerfügbar", resourceCulture);
            }
        }
        
        /// <summary>
        /// This unprefixed Export key is separate from the dxb:BarButtonItem.Content_Export key
        /// above. The two can carry different texts.
        /// </summary>
        public static string Export {
            get {
                return ResourceManager.GetString("Export", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is all uppercase. Under case-sensitive matching, an entry named Fehler or fehler
        /// would not satisfy this lookup.
        /// </summary>
        public static string FEHLER {
            get {
                return ResourceManager.GetString("FEHLER", resourceCulture);
            }
        }
        
        public static string FehlerBeimDragDrop {
            get {
                return ResourceManager.GetString("FehlerBeimDragDrop", resourceCulture);
            }
        }
        
        public static string Freitag {
            get {
                return ResourceManager.GetString("Freitag", resourceCulture);
            }
        }
        
        /// <summary>
        /// HideFooter and HideHeader are English-named keys without a prefix. They are read the
        /// same way as every other entry.
        /// </summary>
        public static string HideFooter {
            get {
                return ResourceManager.GetString("HideFooter", resourceCulture);
            }
        }
        
        public static string HideHeader {
            get {
                return ResourceManager.GetString("HideHeader", resourceCulture);
            }
        }
        
        public static string IhreBeschreibung {
            get {
                return ResourceManager.GetString("IhreBeschreibung", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is the two-letter string Im, identical to the property name.
        /// </summary>
        public static string Im {
            get {
                return ResourceManager.GetString("Im", resourceCulture);
            }
        }
        
        public static string Import {
            get {
                return ResourceManager.GetString("Import", resourceCulture);
            }
        }
        
        public static string Ja {
            get {
                return ResourceManager.GetString("Ja", resourceCulture);
            }
        }
        
        public static string JedenAlle {
            get {
                return ResourceManager.GetString("JedenAlle", resourceCulture);
            }
        }
        
        public static string Kurzzeichen {
            get {
                return ResourceManager.GetString("Kurzzeichen", resourceCulture);
            }
        }
        
        /// <summary>
        /// This unprefixed Löschen key is shared by any caller that reads it. It is separate from
        /// the DocumentationPageView_Löschen key.
        /// </summary>
        public static string Löschen {
            get {
                return ResourceManager.GetString("Löschen", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key repeats the MailRecipientViewModel_ segment twice, exactly as the property name
        /// does. Both repetitions are part of the key.
        /// </summary>
        public static string MailRecipientViewModel_MailRecipientViewModel_Projektleiter {
            get {
                return ResourceManager.GetString("MailRecipientViewModel_MailRecipientViewModel_Projektleiter", resourceCulture);
            }
        }
        
        public static string MailRecipientViewModel_MailRecipientViewModel_Projektmitarbeiter {
            get {
                return ResourceManager.GetString("MailRecipientViewModel_MailRecipientViewModel_Projektmitarbeiter", resourceCulture);
            }
        }
        
        /// <summary>
        /// The MainReportWindow_ keys from here to the end of the class share one prefix. Each one
        /// is still looked up by its full name.
        /// </summary>
        public static string MainReportWindow_Aktivieren {
            get {
                return ResourceManager.GetString("MainReportWindow_Aktivieren", resourceCulture);
            }
        }
        
        public static string MainReportWindow_AktiviertDeaktivierteReport {
            get {
                return ResourceManager.GetString("MainReportWindow_AktiviertDeaktivierteReport", resourceCulture);
            }
        }
        
        public static string MainReportWindow_Allgemein {
            get {
                return ResourceManager.GetString("MainReportWindow_Allgemein", resourceCulture);
            }
        }
        
        public static string MainReportWindow_Bearbeiten {
            get {
                return ResourceManager.GetString("MainReportWindow_Bearbeiten", resourceCulture);
            }
        }
        
        public static string MainReportWindow_Deaktivieren {
            get {
                return ResourceManager.GetString("MainReportWindow_Deaktivieren", resourceCulture);
            }
        }
        
        /// <summary>
        /// DruckeinstellungenSpeichern is written as one PascalCase word after the prefix, with no
        /// inner underscores. The resource entry must use this same form.
        /// </summary>
        public static string MainReportWindow_DruckeinstellungenSpeichern {
            get {
                return ResourceManager.GetString("MainReportWindow_DruckeinstellungenSpeichern", resourceCulture);
            }
        }
    }
}
