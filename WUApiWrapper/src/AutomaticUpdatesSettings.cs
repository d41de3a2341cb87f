/*
 * Wraps a Windows Update Agent automatic-updates settings object, passing reads, the notification
 * level and Refresh straight through to it, and reports which newer settings interfaces the same
 * object also implements.
 */
using WUApiLib;
namespace WUApiWrapper
{
    public class AutomaticUpdatesSettings
    {
        private readonly IAutomaticUpdatesSettings _settings;

        private IAutomaticUpdatesSettings V1 => _settings;
        private IAutomaticUpdatesSettings2 V2 => _settings as IAutomaticUpdatesSettings2;
        private IAutomaticUpdatesSettings3 V3 => _settings as IAutomaticUpdatesSettings3;
        /// <summary>
        /// Only tests for null, so any wrapped object counts as version 1; the two checks below
        /// query the object's runtime type for the newer interfaces.
        /// </summary>
        public bool IsVersion1 => _settings != null;
        public bool IsVersion2 => _settings is IAutomaticUpdatesSettings2;
        public bool IsVersion3 => _settings is IAutomaticUpdatesSettings3;

        public AutomaticUpdatesSettings(IAutomaticUpdatesSettings settings)
        {
            _settings = settings;
        }

        public bool Readonly => V1.ReadOnly;
        public bool Required => V1.Required;
        public AutomaticUpdatesNotificationLevel NotificationLevel { get => V1.NotificationLevel; set => V1.NotificationLevel = value; }

        public void Refresh()
        {
            V1.Refresh();
        }
    }
}
