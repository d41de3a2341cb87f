using System.ComponentModel;

namespace RMM.Checks.Shared.Entities.Antivirus
{
    /// <summary>
    /// Threat category
    /// </summary>
    public enum ThreatCategory
    {
        /// <summary>
        /// Nicht verwendet
        /// </summary>
        [Description("Ivalid")]
        Invalid = 0,

        /// <summary>
        /// Adware
        /// </summary>
        [Description("Adware")]
        Adware = 1,

        /// <summary>
        /// Spyware
        /// </summary>
        [Description("Spyware")]
        Spyware = 2,

        /// <summary>
        /// Password Stealer
        /// </summary>
        [Description("Password Stealer")]
        Passwordstealer = 3,

        /// <summary>
        /// Trojan Downloader
        /// </summary>
        [Description("Trojan Downloader")]
        Trojandownloader = 4,

        /// <summary>
        /// Wurm
        /// </summary>
        [Description("Worm")]
        Worm = 5,

        /// <summary>
        /// Hintertür
        /// </summary>
        [Description("Backdoor")]
        Backdoor = 6,

        /// <summary>
        /// Remote Access Trojaner
        /// </summary>
        [Description("Remote Access Trojan")]
        Remoteaccesstrojan = 7,

        /// <summary>
        /// Trojaner
        /// </summary>
        [Description("Trojan")]
        Trojan = 8,

        /// <summary>
        /// E-Mail Spam
        /// </summary>
        [Description("E-Mail Flooder")]
        Emailflooder = 9,

        /// <summary>
        /// Keylogger
        /// </summary>
        [Description("Keylogger")]
        Keylogger = 10,

        /// <summary>
        /// Dialer
        /// </summary>
        [Description("Dialer")]
        Dialer = 11,

        /// <summary>
        /// Monitoring Software
        /// </summary>
        [Description("Monitoring Software")]
        Monitoringsoftware = 12,

        /// <summary>
        /// Browser Modifier
        /// </summary>
        [Description("Browser Modifier")]
        Browsermodifier = 13,

        /// <summary>
        /// Cookie
        /// </summary>
        [Description("Cookie")]
        Cookie = 14,

        /// <summary>
        /// Browser-Plugin
        /// </summary>
        [Description("Browser Plugin")]
        Browserplugin = 15,

        /// <summary>
        /// AOL-Exploit
        /// </summary>
        [Description("AOL Exploit")]
        Aolexploit = 16,

        /// <summary>
        /// Netzwerk-Denial-of-Service Angreifer
        /// </summary>
        [Description("Nuker")]
        Nuker = 17,

        /// <summary>
        /// Security Disabler
        /// </summary>
        [Description("Security Disabler")]
        Securitydisabler = 18,

        /// <summary>
        /// Joke Program
        /// </summary>
        [Description("Joke Program")]
        Jokeprogram = 19,

        /// <summary>
        /// Hostie ActivieX Control
        /// </summary>
        [Description("Hostie ActiveX Control")]
        Hostileactivexcontrol = 20,

        /// <summary>
        /// Software-Bundler
        /// </summary>
        [Description("Software Bundler")]
        Softwarebundler = 21,

        /// <summary>
        /// Stealth Notifier
        /// </summary>
        [Description("Stealth Notifier")]
        Stealthnotifier = 22,

        /// <summary>
        /// Settings Modifier
        /// </summary>
        [Description("Settings Modifier")]
        Settingsmodifier = 23,

        /// <summary>
        /// Toolbar
        /// </summary>
        [Description("Toolbar")]
        Toolbar = 24,

        /// <summary>
        /// Remote Control Software
        /// </summary>
        [Description("Remote Control Software")]
        Remotecontrolsoftware = 25,

        /// <summary>
        /// FTP Trojaner
        /// </summary>
        [Description("Trojan FTP")]
        Trojanftp = 26,

        /// <summary>
        /// Potential Unerwünschte Software
        /// </summary>
        [Description("Potential Unwanted Software")]
        Potentialunwantedsoftware = 27,

        /// <summary>
        /// ICQ-Exploit
        /// </summary>
        [Description("ICQ Exploit")]
        Icqexploit = 28,

        /// <summary>
        /// Trojaner, welcher versucht, auf Telnet-Ports zu gelangen
        /// </summary>
        [Description("Telnet Trojan")]
        Trojantelnet = 29,

        /// <summary>
        /// File Sharing Programm
        /// </summary>
        [Description("Filesharing Program")]
        Filesharingprogram = 30,

        /// <summary>
        /// Mallware Creation Tool
        /// </summary>
        [Description("Malware Creation Tool")]
        MalwareCreationTool = 31,

        /// <summary>
        /// Remote Control Software
        /// </summary>
        [Description("Remote Control Software")]
        RemoteControlSoftware = 32,

        /// <summary>
        /// Werkzeug
        /// </summary>
        [Description("Tool")]
        Tool = 33,

        /// <summary>
        /// Denial of Service Angreifer
        /// </summary>
        [Description("Denial of Service Trojan")]
        TrojanDenialofservice = 34,

        /// <summary>
        /// Dropper-Trojaner
        /// </summary>
        [Description("Dropper Trojan")]
        TrojanDropper = 36,

        /// <summary>
        /// Massen-Mailing Trojaner
        /// </summary>
        [Description("Massmailer Trojan")]
        TrojanMassmailer = 37,

        /// <summary>
        /// Monitoring Software Trojaner
        /// </summary>
        [Description("Monitoring Software Trojan")]
        TrojanMonitoringsoftware = 38,

        /// <summary>
        /// Trojaner, welcher auf Proxyserver-Ports hört
        /// </summary>
        [Description("Proxyserver Trojan")]
        TrojanProxyserver = 39,

        /// <summary>
        /// Virus
        /// </summary>
        [Description("Virus")]
        Virus = 40,

        /// <summary>
        /// Erkannter Inhalt
        /// </summary>
        [Description("Known")]
        Known = 42,

        /// <summary>
        /// Unerkannter Inhalt
        /// </summary>
        [Description("Unknown")]
        Unknown = 43,

        /// <summary>
        /// Anti-Spyware-Inhalt
        /// </summary>
        [Description("SPP")]
        Spp = 44,

        /// <summary>
        /// Verhaltensbasiertes Verfahren
        /// </summary>
        [Description("Behavior")]
        Behavior = 45,

        /// <summary>
        /// Sicherheitslücke erkannt
        /// </summary>
        [Description("Vulnerability")]
        Vulnerabiltiy = 46,

        /// <summary>
        /// Bedrohung durch die Richtlinieneinstellungen erkannt
        /// </summary>
        [Description("Policy")]
        Policy = 47,
    }
}
