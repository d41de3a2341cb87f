namespace Bradefen.Controls.Resources {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen oder zu entfernen, bearbeiten Sie die ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public partial class LocalizedStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LocalizedStrings() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Bradefen.Controls.Resources.LocalizedStrings", typeof(LocalizedStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 0BeimDeactivierenWerdenAlleReferenzenEntfernt0SieKönnen ähnelt.
        /// </summary>
        public static string _0BeimDeactivierenWerdenAlleReferenzenEntfernt0SieKönnen {
            get {
                return ResourceManager.GetString("_0BeimDeactivierenWerdenAlleReferenzenEntfernt0SieKönnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abbrechen ähnelt.
        /// </summary>
        public static string Abbrechen {
            get {
                return ResourceManager.GetString("Abbrechen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Allgemein ähnelt.
        /// </summary>
        public static string AccesAreaManagementView_Allgemein {
            get {
                return ResourceManager.GetString("AccesAreaManagementView_Allgemein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Andere ähnelt.
        /// </summary>
        public static string AccesAreaManagementView_Andere {
            get {
                return ResourceManager.GetString("AccesAreaManagementView_Andere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anwendung auswählen ähnelt.
        /// </summary>
        public static string AccesAreaManagementView_Anwendung_auswählen {
            get {
                return ResourceManager.GetString("AccesAreaManagementView_Anwendung auswählen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anwendung entfernen ähnelt.
        /// </summary>
        public static string AccesAreaManagementView_Anwendung_entfernen {
            get {
                return ResourceManager.GetString("AccesAreaManagementView_Anwendung entfernen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anwendungen ähnelt.
        /// </summary>
        public static string AccesAreaManagementView_Anwendungen {
            get {
                return ResourceManager.GetString("AccesAreaManagementView_Anwendungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anwendungspfad ähnelt.
        /// </summary>
        public static string AccesAreaManagementView_Anwendungspfad {
            get {
                return ResourceManager.GetString("AccesAreaManagementView_Anwendungspfad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Argumente ähnelt.
        /// </summary>
        public static string AccesAreaManagementView_Argumente {
            get {
                return ResourceManager.GetString("AccesAreaManagementView_Argumente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei allen Kunden anlegen ähnelt.
        /// </summary>
        public static string AccesAreaManagementView_Bei_allen_Kunden_anlegen {
            get {
                return ResourceManager.GetString("AccesAreaManagementView_Bei allen Kunden anlegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzername ähnelt.
        /// </summary>
        public static string AccesAreaManagementView_Benutzername {
            get {
                return ResourceManager.GetString("AccesAreaManagementView_Benutzername", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bild ähnelt.
        /// </summary>
        public static string AccesAreaManagementView_Bild {
            get {
                return ResourceManager.GetString("AccesAreaManagementView_Bild", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datensatz löschen ähnelt.
        /// </summary>
        public static string AccesAreaManagementView_Datensatz_löschen {
            get {
                return ResourceManager.GetString("AccesAreaManagementView_Datensatz löschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Deaktivierte anzeigen ähnelt.
        /// </summary>
        public static string AccesAreaManagementView_Deaktivierte_anzeigen {
            get {
                return ResourceManager.GetString("AccesAreaManagementView_Deaktivierte anzeigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Den aktuell gewählten Zugangsbereich bei allen Kunden anlegen. ähnelt.
        /// </summary>
        public static string AccesAreaManagementView_Denaktuell_gewählten_Zugangsbereich_bei_allen_Kunden_anlegen_ {
            get {
                return ResourceManager.GetString("AccesAreaManagementView_Denaktuell gewählten Zugangsbereich bei allen Kunden anlegen.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Domäne: ähnelt.
        /// </summary>
        public static string AccesAreaManagementView_Domäne_ {
            get {
                return ResourceManager.GetString("AccesAreaManagementView_Domäne:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigenschaft entfernen ähnelt.
        /// </summary>
        public static string AccesAreaManagementView_Eigenschaft_entfernen {
            get {
                return ResourceManager.GetString("AccesAreaManagementView_Eigenschaft entfernen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigenschaften ähnelt.
        /// </summary>
        public static string AccesAreaManagementView_Eigenschaften {
            get {
                return ResourceManager.GetString("AccesAreaManagementView_Eigenschaften", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kategorie: ähnelt.
        /// </summary>
        public static string AccesAreaManagementView_Kategorie_ {
            get {
                return ResourceManager.GetString("AccesAreaManagementView_Kategorie:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maskierung ähnelt.
        /// </summary>
        public static string AccesAreaManagementView_Maskierung {
            get {
                return ResourceManager.GetString("AccesAreaManagementView_Maskierung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue Anwendung ähnelt.
        /// </summary>
        public static string AccesAreaManagementView_Neue_Anwendung {
            get {
                return ResourceManager.GetString("AccesAreaManagementView_Neue Anwendung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue Eigenschaft ähnelt.
        /// </summary>
        public static string AccesAreaManagementView_Neue_Eigenschaft {
            get {
                return ResourceManager.GetString("AccesAreaManagementView_Neue_Eigenschaft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neuer Zugangsbereich ähnelt.
        /// </summary>
        public static string AccesAreaManagementView_Neuer_Zugangsbereich {
            get {
                return ResourceManager.GetString("AccesAreaManagementView_Neuer_Zugangsbereich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht sichtbare anzeigen ähnelt.
        /// </summary>
        public static string AccesAreaManagementView_Nicht_sichtbare_anzeigen {
            get {
                return ResourceManager.GetString("AccesAreaManagementView_Nicht sichtbare anzeigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Passwort ähnelt.
        /// </summary>
        public static string AccesAreaManagementView_Passwort {
            get {
                return ResourceManager.GetString("AccesAreaManagementView_Passwort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pfad ähnelt.
        /// </summary>
        public static string AccesAreaManagementView_Pfad {
            get {
                return ResourceManager.GetString("AccesAreaManagementView_Pfad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sichtbar ähnelt.
        /// </summary>
        public static string AccesAreaManagementView_Sichtbar {
            get {
                return ResourceManager.GetString("AccesAreaManagementView_Sichtbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Suche ähnelt.
        /// </summary>
        public static string AccesAreaManagementView_Suche {
            get {
                return ResourceManager.GetString("AccesAreaManagementView_Suche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Typ ähnelt.
        /// </summary>
        public static string AccesAreaManagementView_Typ {
            get {
                return ResourceManager.GetString("AccesAreaManagementView_Typ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VPN-Verbindung ähnelt.
        /// </summary>
        public static string AccesAreaManagementView_VPN_Verbindung {
            get {
                return ResourceManager.GetString("AccesAreaManagementView_VPN-Verbindung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VPN-Verbindung standardmäßig benötigt: ähnelt.
        /// </summary>
        public static string AccesAreaManagementView_VPN_Verbindung_standardmäßig_benötigt_ {
            get {
                return ResourceManager.GetString("AccesAreaManagementView_VPN-Verbindung standardmäßig benötigt:", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zugangsbereich entfernen ähnelt.
        /// </summary>
        public static string AccesAreaManagementView_Zugangsbereich_entfernen {
            get {
                return ResourceManager.GetString("AccesAreaManagementView_Zugangsbereich entfernen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zugangsbereiche ähnelt.
        /// </summary>
        public static string AccesAreaManagementView_Zugangsbereiche {
            get {
                return ResourceManager.GetString("AccesAreaManagementView_Zugangsbereiche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zugangsbereicheverwaltung ähnelt.
        /// </summary>
        public static string AccesAreaManagementView_Zugangsbereicheverwaltung {
            get {
                return ResourceManager.GetString("AccesAreaManagementView_Zugangsbereicheverwaltung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichern ähnelt.
        /// </summary>
        public static string AccesManagementView_Speichern {
            get {
                return ResourceManager.GetString("AccesManagementView_Speichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zugangsverwaltung ähnelt.
        /// </summary>
        public static string AccesManagementView_Zugangsverwaltung {
            get {
                return ResourceManager.GetString("AccesManagementView_Zugangsverwaltung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Administration ähnelt.
        /// </summary>
        public static string AccessManagementView_Administration {
            get {
                return ResourceManager.GetString("AccessManagementView_Administration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktion ähnelt.
        /// </summary>
        public static string AccessManagementView_Aktion {
            get {
                return ResourceManager.GetString("AccessManagementView_Aktion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Allgemein ähnelt.
        /// </summary>
        public static string AccessManagementView_Allgemein {
            get {
                return ResourceManager.GetString("AccessManagementView_Allgemein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl_der_Zugänge ähnelt.
        /// </summary>
        public static string AccessManagementView_Anzahl_der_Zugänge {
            get {
                return ResourceManager.GetString("AccessManagementView_Anzahl_der_Zugänge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Art ähnelt.
        /// </summary>
        public static string AccessManagementView_Art {
            get {
                return ResourceManager.GetString("AccessManagementView_Art", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Authentifizieren ähnelt.
        /// </summary>
        public static string AccessManagementView_Authentifizieren {
            get {
                return ResourceManager.GetString("AccessManagementView_Authentifizieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bearbeiter ähnelt.
        /// </summary>
        public static string AccessManagementView_Bearbeiter {
            get {
                return ResourceManager.GetString("AccessManagementView_Bearbeiter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bemerkung ähnelt.
        /// </summary>
        public static string AccessManagementView_Bemerkung {
            get {
                return ResourceManager.GetString("AccessManagementView_Bemerkung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Berechtigungen ähnelt.
        /// </summary>
        public static string AccessManagementView_Berechtigungen {
            get {
                return ResourceManager.GetString("AccessManagementView_Berechtigungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bereich entfernen ähnelt.
        /// </summary>
        public static string AccessManagementView_Bereich_entfernen {
            get {
                return ResourceManager.GetString("AccessManagementView_Bereich entfernen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bereich hinzufügen ähnelt.
        /// </summary>
        public static string AccessManagementView_Bereich_hinzufügen {
            get {
                return ResourceManager.GetString("AccessManagementView_Bereich hinzufügen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bereiche ähnelt.
        /// </summary>
        public static string AccessManagementView_Bereiche {
            get {
                return ResourceManager.GetString("AccessManagementView_Bereiche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte einen Namen für den neuen Zugang eingeben...ähnelt.
        /// </summary>
        public static string AccessManagementView_Bitte_einen_Namen_für_den_neuen_Zugang_eingeben___ {
            get {
                return ResourceManager.GetString("AccessManagementView_Bitte einen Namen für den neuen Zugang eingeben...", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datei auswählen ähnelt.
        /// </summary>
        public static string AccessManagementView_Datei_auswählen {
            get {
                return ResourceManager.GetString("AccessManagementView_Datei auswählen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Daten ähnelt.
        /// </summary>
        public static string AccessManagementView_Daten {
            get {
                return ResourceManager.GetString("AccessManagementView_Daten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datum ähnelt.
        /// </summary>
        public static string AccessManagementView_Datum {
            get {
                return ResourceManager.GetString("AccessManagementView_Datum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigenschaft ähnelt.
        /// </summary>
        public static string AccessManagementView_Eigenschaft {
            get {
                return ResourceManager.GetString("AccessManagementView_Eigenschaft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigenschaft für alle entsiegeln ähnelt.
        /// </summary>
        public static string AccessManagementView_Eigenschaft_für_alle_entsiegeln {
            get {
                return ResourceManager.GetString("AccessManagementView_Eigenschaft für alle entsiegeln", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigenschaft für alle versiegeln ähnelt.
        /// </summary>
        public static string AccessManagementView_Eigenschaft_für_alle_versiegeln {
            get {
                return ResourceManager.GetString("AccessManagementView_Eigenschaft für alle versiegeln", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Export ähnelt.
        /// </summary>
        public static string AccessManagementView_Export {
            get {
                return ResourceManager.GetString("AccessManagementView_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kategorie ähnelt.
        /// </summary>
        public static string AccessManagementView_Kategorie {
            get {
                return ResourceManager.GetString("AccessManagementView_Kategorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Berechtigung um die Siegel des Kunden zu brechen ähnelt.
        /// </summary>
        public static string AccessManagementView_Keine_Berechtigung_um_die_Siegel_des_Kunden_zu_brechen {
            get {
                return ResourceManager.GetString("AccessManagementView_Keine Berechtigung um die Siegel des Kunden zu brechen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Berechtigung um die Zugangsdaten des Kunden zu bearbeiten ähnelt.
        /// </summary>
        public static string AccessManagementView_Keine_Berechtigung_um_die_Zugangsdaten_des_Kunden_zu_bearbeiten {
            get {
                return ResourceManager.GetString("AccessManagementView_Keine Berechtigung um die Zugangsdaten des Kunden zu bearbeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Berechtigung um die Zugangsdaten des Kunden zu sehen ähnelt.
        /// </summary>
        public static string AccessManagementView_Keine_Berechtigung_um_die_Zugangsdaten_des_Kunden_zu_sehen {
            get {
                return ResourceManager.GetString("AccessManagementView_Keine Berechtigung um die Zugangsdaten des Kunden zu sehen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Berechtigung um Eigenschaften des Kunden zu versiegeln ähnelt.
        /// </summary>
        public static string AccessManagementView_Keine_Berechtigung_um_Eigenschaften_des_Kunden_zu_versiegeln {
            get {
                return ResourceManager.GetString("AccessManagementView_Keine Berechtigung um Eigenschaften des Kunden zu versiegeln", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kunden ähnelt.
        /// </summary>
        public static string AccessManagementView_Kunden {
            get {
                return ResourceManager.GetString("AccessManagementView_Kunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kürzel ähnelt.
        /// </summary>
        public static string AccessManagementView_Kürzel {
            get {
                return ResourceManager.GetString("AccessManagementView_Kürzel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kurzzeichen ähnelt.
        /// </summary>
        public static string AccessManagementView_Kurzzeichen {
            get {
                return ResourceManager.GetString("AccessManagementView_Kurzzeichen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Link öffnen ähnelt.
        /// </summary>
        public static string AccessManagementView_Link_öffnen {
            get {
                return ResourceManager.GetString("AccessManagementView_Link öffnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nachname ähnelt.
        /// </summary>
        public static string AccessManagementView_Nachname {
            get {
                return ResourceManager.GetString("AccessManagementView_Nachname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neuer Zugang ähnelt.
        /// </summary>
        public static string AccessManagementView_Neuer_Zugang {
            get {
                return ResourceManager.GetString("AccessManagementView_Neuer Zugang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Öffnen ähnelt.
        /// </summary>
        public static string AccessManagementView_Öffnen {
            get {
                return ResourceManager.GetString("AccessManagementView_Öffnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Passwort ähnelt.
        /// </summary>
        public static string AccessManagementView_Passwort {
            get {
                return ResourceManager.GetString("AccessManagementView_Passwort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Passwort automatisch eintragen ähnelt.
        /// </summary>
        public static string AccessManagementView_Passwort_automatisch_eintragen {
            get {
                return ResourceManager.GetString("AccessManagementView_Passwort automatisch eintragen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Passwort Generator ähnelt.
        /// </summary>
        public static string AccessManagementView_Passwort_Generator {
            get {
                return ResourceManager.GetString("AccessManagementView_Passwort Generator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Passwort im Klartext anzeigen ähnelt.
        /// </summary>
        public static string AccessManagementView_Passwort_im_Klartext_anzeigen {
            get {
                return ResourceManager.GetString("AccessManagementView_Passwort im Klartext anzeigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Passwort in die Zwischenablage kopieren ähnelt.
        /// </summary>
        public static string AccessManagementView_Passwort_in_die_Zwischenablage_kopieren {
            get {
                return ResourceManager.GetString("AccessManagementView_Passwort in die Zwischenablage kopieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Richtlinien Verwaltung ähnelt.
        /// </summary>
        public static string AccessManagementView_Richtlinien_Verwaltung {
            get {
                return ResourceManager.GetString("AccessManagementView_Richtlinien Verwaltung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sicherheits-Authentifizierung ähnelt.
        /// </summary>
        public static string AccessManagementView_Sicherheits_Authentifizierung {
            get {
                return ResourceManager.GetString("AccessManagementView_Sicherheits-Authentifizierung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Siegel aufbrechen ähnelt.
        /// </summary>
        public static string AccessManagementView_Siegel_aufbrechen {
            get {
                return ResourceManager.GetString("AccessManagementView_Siegel aufbrechen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Siegel der Eigenschaft für mich aufbrechen ähnelt.
        /// </summary>
        public static string AccessManagementView_Siegel_der_Eigenschaft_für_mich_aufbrechen {
            get {
                return ResourceManager.GetString("AccessManagementView_Siegel der Eigenschaft für mich aufbrechen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichern ähnelt.
        /// </summary>
        public static string AccessManagementView_Speichern {
            get {
                return ResourceManager.GetString("AccessManagementView_Speichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichern unter ähnelt.
        /// </summary>
        public static string AccessManagementView_Speichern_unter {
            get {
                return ResourceManager.GetString("AccessManagementView_Speichern unter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Suche ähnelt.
        /// </summary>
        public static string AccessManagementView_Suche {
            get {
                return ResourceManager.GetString("AccessManagementView_Suche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Versiegeln ähnelt.
        /// </summary>
        public static string AccessManagementView_Versiegeln {
            get {
                return ResourceManager.GetString("AccessManagementView_Versiegeln", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorname ähnelt.
        /// </summary>
        public static string AccessManagementView_Vorname {
            get {
                return ResourceManager.GetString("AccessManagementView_Vorname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VPN-Verbindung aufbauen ähnelt.
        /// </summary>
        public static string AccessManagementView_VPN_Verbindung_aufbauen {
            get {
                return ResourceManager.GetString("AccessManagementView_VPN-Verbindung aufbauen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VPN-Zugänge verwalten ähnelt.
        /// </summary>
        public static string AccessManagementView_VPN_Zugänge_verwalten {
            get {
                return ResourceManager.GetString("AccessManagementView_VPN-Zugänge verwalten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VPN-Zugänge Verwaltung ähnelt.
        /// </summary>
        public static string AccessManagementView_VPN_Zugänge_Verwaltung {
            get {
                return ResourceManager.GetString("AccessManagementView_VPN-Zugänge Verwaltung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wenn der Haken gesetzt ist, wird die Verbindung über VPN aufgebaut. ähnelt.
        /// </summary>
        public static string AccessManagementView_Wenn_der_Haken_gesetzt_ist_wird_die_Verbindung_über_VPN_aufgebaut_ {
            get {
                return ResourceManager.GetString("AccessManagementView_Wenn der Haken gesetzt ist wird die Verbindung über VPN aufgebaut.", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wert ähnelt.
        /// </summary>
        public static string AccessManagementView_Wert {
            get {
                return ResourceManager.GetString("AccessManagementView_Wert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeit bis zur Sicherheits-Authentifizierung ähnelt.
        /// </summary>
        public static string AccessManagementView_Zeit_bis_zur_Sicherheits_Authentifizierung {
            get {
                return ResourceManager.GetString("AccessManagementView_Zeit bis zur Sicherheits-Authentifizierung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zugang entfernen ähnelt.
        /// </summary>
        public static string AccessManagementView_Zugang_entfernen {
            get {
                return ResourceManager.GetString("AccessManagementView_Zugang entfernen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zugang kopieren ähnelt.
        /// </summary>
        public static string AccessManagementView_Zugang_kopieren {
            get {
                return ResourceManager.GetString("AccessManagementView_Zugang kopieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zugänge ähnelt.
        /// </summary>
        public static string AccessManagementView_Zugänge {
            get {
                return ResourceManager.GetString("AccessManagementView_Zugänge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zugangsbereiche Verwaltung ähnelt.
        /// </summary>
        public static string AccessManagementView_Zugangsbereiche_Verwaltung {
            get {
                return ResourceManager.GetString("AccessManagementView_Zugangsbereiche Verwaltung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zugangsdaten bearbeiten ähnelt.
        /// </summary>
        public static string AccessManagementView_Zugangsdaten_bearbeiten {
            get {
                return ResourceManager.GetString("AccessManagementView_Zugangsdaten bearbeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zugangsdaten exportieren ähnelt.
        /// </summary>
        public static string AccessManagementView_Zugangsdaten_exportieren {
            get {
                return ResourceManager.GetString("AccessManagementView_Zugangsdaten exportieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zugangsdaten löschen ähnelt.
        /// </summary>
        public static string AccessManagementView_Zugangsdaten_löschen {
            get {
                return ResourceManager.GetString("AccessManagementView_Zugangsdaten löschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zugangsdaten sichtbar ähnelt.
        /// </summary>
        public static string AccessManagementView_Zugangsdaten_sichtbar {
            get {
                return ResourceManager.GetString("AccessManagementView_Zugangsdaten sichtbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Report ist breits in der Gruppe ähnelt.
        /// </summary>
        public static string AddReportToGroup_DerReportIstBreitsInDerGruppe {
            get {
                return ResourceManager.GetString("AddReportToGroup_DerReportIstBreitsInDerGruppe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diese Gruppe enthählt den Report bereits ähnelt.
        /// </summary>
        public static string AddReportToGroup_DieGruppeEnthähltDenReportBereits {
            get {
                return ResourceManager.GetString("AddReportToGroup_DieGruppeEnthähltDenReportBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Import bestätigen ähnelt.
        /// </summary>
        public static string AddReportToGroup_ImportBestätigen {
            get {
                return ResourceManager.GetString("AddReportToGroup_ImportBestätigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Allgemeines ähnelt.
        /// </summary>
        public static string Allgemeines {
            get {
                return ResourceManager.GetString("Allgemeines", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Am ähnelt.
        /// </summary>
        public static string Am {
            get {
                return ResourceManager.GetString("Am", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Art ähnelt.
        /// </summary>
        public static string Art {
            get {
                return ResourceManager.GetString("Art", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bereich ähnelt.
        /// </summary>
        public static string BinSettingsView_Bereich {
            get {
                return ResourceManager.GetString("BinSettingsView_Bereich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Größe ähnelt.
        /// </summary>
        public static string BinSettingsView_Größe {
            get {
                return ResourceManager.GetString("BinSettingsView_Größe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hochformat ähnelt.
        /// </summary>
        public static string BinSettingsView_Hochformat {
            get {
                return ResourceManager.GetString("BinSettingsView_Hochformat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Quelle ähnelt.
        /// </summary>
        public static string BinSettingsView_Quelle {
            get {
                return ResourceManager.GetString("BinSettingsView_Quelle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Querformat ähnelt.
        /// </summary>
        public static string BinSettingsView_Querformat {
            get {
                return ResourceManager.GetString("BinSettingsView_Querformat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte hinterlegen Sie Reports in der Reportverwaltung im Ordner &quot;Reportserver&quot;. ähnelt.
        /// </summary>
        public static string BitteHinterlegenSieReportsInDerReportverwaltungImOrdnerReportserver {
            get {
                return ResourceManager.GetString("BitteHinterlegenSieReportsInDerReportverwaltungImOrdnerReportserver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Frontend-Cache löschen ähnelt.
        /// </summary>
        public static string ClearCache {
            get {
                return ResourceManager.GetString("ClearCache", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Endzeit muss nach der Startzeit sein. ähnelt.
        /// </summary>
        public static string CreateValidator_DieEndzeitMussNachDerStartzeitSein {
            get {
                return ResourceManager.GetString("CreateValidator_DieEndzeitMussNachDerStartzeitSein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dateiname ähnelt.
        /// </summary>
        public static string Dateiname {
            get {
                return ResourceManager.GetString("Dateiname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Report {0} ist zu folgenden Gruppen zugeordnet: \n{1} ähnelt.
        /// </summary>
        public static string DerReport0IstZuFolgendenGruppenZugeordnet1 {
            get {
                return ResourceManager.GetString("DerReport0IstZuFolgendenGruppenZugeordnet1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dienstag ähnelt.
        /// </summary>
        public static string Dienstag {
            get {
                return ResourceManager.GetString("Dienstag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inhalt ähnelt.
        /// </summary>
        public static string Documentation_Label_Inhalt {
            get {
                return ResourceManager.GetString("Documentation.Label_Inhalt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verschieben ähnelt.
        /// </summary>
        public static string Documentation_Verschieben {
            get {
                return ResourceManager.GetString("Documentation_Verschieben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FP ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetDevicesColumns_Festplattenspeicher_frei {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetDevicesColumns_Festplattenspeicher_frei", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FpG ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetDevicesColumns_Festplattenspeicher_gesamt {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetDevicesColumns_Festplattenspeicher_gesamt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reservierungsablaufdatum ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Ablaufdatum_der_Reservierung {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Ablaufdatum_der_Reservierung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abteilung ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Abteilung {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Abteilung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AbteilungId ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Abteilung_Id {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Abteilung_Id", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AdBenutzer ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Active_Directory_Benutzer {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Active_Directory_Benutzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AdDomainController ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Active_Directory_Domain_Controller {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Active_Directory_Domain_Controller", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AdGruppen ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Active_Directory_Gruppen {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Active_Directory_Gruppen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AdKontakte ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Active_Directory_Kontakte {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Active_Directory_Kontakte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AdOESimpleText ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Active_Directory_Organisations_Einheiten {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Active_Directory_Organisations_Einheiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AdSubnetze ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Active_Directory_Subnetze {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Active_Directory_Subnetze", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Active_Directory_Tenant_ID ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_AD_Domain_ID {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_AD_Domain_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AD_User ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_AD_User {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_AD_User", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AdresseId ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Adresse_Id {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Adresse_Id", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktiviert ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Aktiviert {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Aktiviert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle_Rechner ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Alle_Rechner {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Alle_Rechner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anmerkung ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Anmerkung {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Anmerkung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anmerkung_zum_Kunden_an ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Anmerkung_zum_Kunden_an_ {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Anmerkung_zum_Kunden_an_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anrede ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Anrede {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Anrede", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ansprechpartner ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Ansprechpartner {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Ansprechpartner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ansprechpartner_1_E-Mail ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Ansprechpartner_1_E_Mail {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Ansprechpartner_1_E_Mail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ansprechpartner_1_Telefonnummer ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Ansprechpartner_1_Telefonnummer {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Ansprechpartner_1_Telefonnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ansprechpartner_2_E-Mail ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Ansprechpartner_2_E_Mail {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Ansprechpartner_2_E_Mail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ansprechpartner_2_Telefonnummer ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Ansprechpartner_2_Telefonnummer {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Ansprechpartner_2_Telefonnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ansprechpartner_Bradefen_1 ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Ansprechpartner_Bradefen_1 {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Ansprechpartner_Bradefen_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ansprechpartner_Bradefen_2 ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Ansprechpartner_Bradefen_2 {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Ansprechpartner_Bradefen_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anwendungsname ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Anwendungsname {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Anwendungsname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl_CPU-Kerne ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Anzahl_CPU_Kerne {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Anzahl_CPU_Kerne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzeigename ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Anzeigename {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Anzeigename", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Arbeitsspeicher_in_GB ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Arbeitsspeicher_in_GB {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Arbeitsspeicher_in_GB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aufgabe ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Aufgabe {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Aufgabe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Automatisch_erstellt ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Automatisch_erstellt {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Automatisch_erstellt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die BackupJobs ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Backup_Jobs {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Backup_Jobs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bearbeitet_am ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Bearbeitet_am {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Bearbeitet_am", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Begrenzung_bei_Warnungen ähnelt.
        /// </summary>
        public static string DocumentationPageVariableTemplateCollection_GetInventoryVariables_Begrenzung_bei_Warnungen {
            get {
                return ResourceManager.GetString("DocumentationPageVariableTemplateCollection_GetInventoryVariables_Begrenzung_bei_Warnun" +
                        "gen", resourceCulture);
            }
        }
    }
}
