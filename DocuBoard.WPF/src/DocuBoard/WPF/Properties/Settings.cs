using System.Configuration;

namespace DocuBoard.WPF.Properties
{
    /// <summary>
    /// The program's application settings (DocuBoard.WPF.exe.config, section
    /// applicationSettings/DocuBoard.WPF.Properties.Settings): where the current version numbers
    /// of the client and the web service are published.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [ApplicationScopedSetting]
        public string DashboardVersionLink => (string)this[nameof(DashboardVersionLink)];

        [ApplicationScopedSetting]
        public string WebServiceVersionLink => (string)this[nameof(WebServiceVersionLink)];
    }
}
