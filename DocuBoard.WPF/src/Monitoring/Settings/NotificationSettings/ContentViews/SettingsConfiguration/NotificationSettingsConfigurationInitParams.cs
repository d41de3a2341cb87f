/*
 * Holds a single reference to the owning NotificationSettingsViewModel. The reference is passed in
 * at construction and can be replaced later, and it serves as the init parameter object for the
 * settings configuration content.
 */
namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.ContentViews.SettingsConfiguration
{
    public class NotificationSettingsConfigurationInitParams
    {
        #region constructor

        public NotificationSettingsConfigurationInitParams(NotificationSettingsViewModel parent)
        {
            Parent = parent;
        }

        #endregion constructor

        #region properties

        public NotificationSettingsViewModel Parent { get; set; }

        #endregion properties
    }
}
