namespace Zenvirix.Controls.Resources {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class LocalizedStrings {
        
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Zenvirix.Controls.Resources.LocalizedStrings", typeof(LocalizedStrings).Assembly);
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
        ///   Sucht eine lokalisierte Zeichenfolge, die Real-Time Verbindung zu  ähnelt.
        /// </summary>
        public static string DirectNowShellConnectionViewModel_Initialize_Real_Time_Verbindung_zu_ {
            get {
                return ResourceManager.GetString("DirectNowShellConnectionViewModel_Initialize_Real_Time_Verbindung_zu_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Minute ähnelt.
        /// </summary>
        public static string TimeSpan_Minute {
            get {
                return ResourceManager.GetString("TimeSpan_Minute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Minuten ähnelt.
        /// </summary>
        public static string TimeSpan_Minuten {
            get {
                return ResourceManager.GetString("TimeSpan_Minuten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sekunde ähnelt.
        /// </summary>
        public static string TimeSpan_Sekunde {
            get {
                return ResourceManager.GetString("TimeSpan_Sekunde", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sekunden ähnelt.
        /// </summary>
        public static string TimeSpan_Sekunden {
            get {
                return ResourceManager.GetString("TimeSpan_Sekunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stunde ähnelt.
        /// </summary>
        public static string TimeSpan_Stunde {
            get {
                return ResourceManager.GetString("TimeSpan_Stunde", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stunden ähnelt.
        /// </summary>
        public static string TimeSpan_Stunden {
            get {
                return ResourceManager.GetString("TimeSpan_Stunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tag ähnelt.
        /// </summary>
        public static string TimeSpan_Tag {
            get {
                return ResourceManager.GetString("TimeSpan_Tag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tage ähnelt.
        /// </summary>
        public static string TimeSpan_Tage {
            get {
                return ResourceManager.GetString("TimeSpan_Tage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Laden der Grafikkarte ist folgender Fehler aufgetreten:{0}{1} ähnelt.
        /// </summary>
        public static string WindowsDeviceDashboardViewModel_LoadGraphicCard_Beim_Laden_der_Grafikkarte_ist_folgender_Fehler_aufgetreten__0__1_ {
            get {
                return ResourceManager.GetString("WindowsDeviceDashboardViewModel_LoadGraphicCard_Beim_Laden_der_Grafikkarte_ist_folgender_Fehler_aufgetreten__0__1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Laden der Festplatten ist folgender Fehler aufgetreten:{0}{1} ähnelt.
        /// </summary>
        public static string WindowsDeviceDashboardViewModel_LoadHardDrives_Beim_Laden_der_Festplatten_ist_folgender_Fehler_aufgetreten__0__1_ {
            get {
                return ResourceManager.GetString("WindowsDeviceDashboardViewModel_LoadHardDrives_Beim_Laden_der_Festplatten_ist_folgender_Fehler_aufgetreten__0__1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geschlossen ähnelt.
        /// </summary>
        public static string WindowsDeviceDashboardViewModel_LoadHost_Geschlossen {
            get {
                return ResourceManager.GetString("WindowsDeviceDashboardViewModel_LoadHost_Geschlossen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Offen ähnelt.
        /// </summary>
        public static string WindowsDeviceDashboardViewModel_LoadHost_Offen {
            get {
                return ResourceManager.GetString("WindowsDeviceDashboardViewModel_LoadHost_Offen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Laden des Motherboards ist folgender Fehler aufgetreten:{0}{1} ähnelt.
        /// </summary>
        public static string WindowsDeviceDashboardViewModel_LoadMotherboard_Beim_Laden_des_Motherboards_ist_folgender_Fehler_aufgetreten__0__1_ {
            get {
                return ResourceManager.GetString("WindowsDeviceDashboardViewModel_LoadMotherboard_Beim_Laden_des_Motherboards_ist_folgender_Fehler_aufgetreten__0__1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist folgender Fehler beim Laden der Netzwerk-Adapter aufgetreten:{0}{1} ähnelt.
        /// </summary>
        public static string WindowsDeviceDashboardViewModel_LoadNetworkAdapter_Es_ist_folgender_Fehler_beim_Laden_der_Netzwerk_Adapter_aufgetreten__0__1_ {
            get {
                return ResourceManager.GetString("WindowsDeviceDashboardViewModel_LoadNetworkAdapter_Es_ist_folgender_Fehler_beim_Laden_der_Netzwerk_Adapter_aufgetreten__0__1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Laden des Betriebssystems ist folgender Fehler aufgetreten:{0}{1} ähnelt.
        /// </summary>
        public static string WindowsDeviceDashboardViewModel_LoadOs_Beim_Laden_des_Betriebssystems_ist_folgender_Fehler_aufgetreten__0__1_ {
            get {
                return ResourceManager.GetString("WindowsDeviceDashboardViewModel_LoadOs_Beim_Laden_des_Betriebssystems_ist_folgender_Fehler_aufgetreten__0__1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Laden des Prozessors ist folgender Fehler aufgetreten:{0}{1} ähnelt.
        /// </summary>
        public static string WindowsDeviceDashboardViewModel_LoadProcessor_Beim_Laden_des_Prozessors_ist_folgender_Fehler_aufgetreten__0__1_ {
            get {
                return ResourceManager.GetString("WindowsDeviceDashboardViewModel_LoadProcessor_Beim_Laden_des_Prozessors_ist_folgender_Fehler_aufgetreten__0__1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Laden des Arbeitsspeichers ist folgender Fehler aufgetreten:{0}{1} ähnelt.
        /// </summary>
        public static string WindowsDeviceDashboardViewModel_LoadRam_Beim_Laden_des_Arbeitsspeichers_ist_folgender_Fehler_aufgetreten__0__1_ {
            get {
                return ResourceManager.GetString("WindowsDeviceDashboardViewModel_LoadRam_Beim_Laden_des_Arbeitsspeichers_ist_folgender_Fehler_aufgetreten__0__1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die An folgende MAC-Adressen konnte kein WoL-Paket gesendet werden: ähnelt.
        /// </summary>
        public static string WindowsDeviceDashboardViewModel_WakeUpDevice_An_folgende_MAC_Adressen_konnte_kein_WoL_Paket_gesendet_werden_ {
            get {
                return ResourceManager.GetString("WindowsDeviceDashboardViewModel_WakeUpDevice_An_folgende_MAC_Adressen_konnte_kein_WoL_Paket_gesendet_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es konnten keine Broadcast-Adressen, an welche das WoL-Paket geschickt werden soll, gefunden werden. ähnelt.
        /// </summary>
        public static string WindowsDeviceDashboardViewModel_WakeUpDevice_Es_konnten_keine_Broadcast_Adressen__an_welche_das_WoL_Paket_geschickt_werden_soll__gefunden_werden_ {
            get {
                return ResourceManager.GetString("WindowsDeviceDashboardViewModel_WakeUpDevice_Es_konnten_keine_Broadcast_Adressen__an_welche_das_WoL_Paket_geschickt_werden_soll__gefunden_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es konnten keine MAC-Adressen zu diesem Gerät ermittelt werden. ähnelt.
        /// </summary>
        public static string WindowsDeviceDashboardViewModel_WakeUpDevice_Es_konnten_keine_MAC_Adressen_zu_diesem_Gerät_ermittelt_werden_ {
            get {
                return ResourceManager.GetString("WindowsDeviceDashboardViewModel_WakeUpDevice_Es_konnten_keine_MAC_Adressen_zu_diesem_Gerät_ermittelt_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paket gesendet ähnelt.
        /// </summary>
        public static string WindowsDeviceDashboardViewModel_WakeUpDevice_Paket_gesendet {
            get {
                return ResourceManager.GetString("WindowsDeviceDashboardViewModel_WakeUpDevice_Paket_gesendet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paket wurde gesendet: {0} ähnelt.
        /// </summary>
        public static string WindowsDeviceDashboardViewModel_WakeUpDevice_Paket_wurde_gesendet___0_ {
            get {
                return ResourceManager.GetString("WindowsDeviceDashboardViewModel_WakeUpDevice_Paket_wurde_gesendet___0_", resourceCulture);
            }
        }
    }
}
