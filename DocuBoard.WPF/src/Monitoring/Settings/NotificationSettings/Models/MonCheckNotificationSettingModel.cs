/*
 * Binds the name, default flag and channel type of one notification setting for the UI and
 * converts them to and from MonCheckNotificationSettingDTO. Setters raise change notifications
 * through Set only when a value changes.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification;
using Bradefen.Interfaces.Monitoring.Notifications;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.Models
{
    public class MonCheckNotificationSettingModel : PropertyChangedBase
    {
        #region PROPERTIES
        private int _i3D;
        public int I3D
        {
            get { return _i3D; }
            set { Set(ref _i3D, value); }
        }

        private string _name;
        public string Name
        {
            get { return _name; }
            set { Set(ref _name, value); }
        }

        private bool _isDefault;
        public bool IsDefault
        {
            get { return _isDefault; }
            set { Set(ref _isDefault, value); }
        }

        /// <summary>
        /// Picks the delivery channel of the setting; models built with the parameterless
        /// constructor start with EMAIL.
        /// </summary>
        private NotificationType _notificationType;
        public NotificationType NotificationType
        {
            get { return _notificationType; }
            set { Set(ref _notificationType, value); }
        }
        #endregion PROPERTIES

        #region CONSTRUCTORS
        /// <summary>
        /// A new setting starts as non-default and uses e-mail as its channel; the name comes from
        /// beltetra.iid.Ba().
        /// </summary>
        public MonCheckNotificationSettingModel()
        {
            Name = beltetra.iid.Ba();
            IsDefault = false;
            NotificationType = NotificationType.EMAIL;
        }

        /// <summary>
        /// Copies a stored setting one to one, and a null dto throws on the first read. Unlike the
        /// parameterless constructor, no defaults are applied, so every value comes from the DTO.
        /// </summary>
        public MonCheckNotificationSettingModel(MonCheckNotificationSettingDTO dto)
        {
            I3D = dto.I3D;
            Name = dto.Name;
            IsDefault = dto.IsDefault;
            NotificationType = dto.NotificationType;
        }
        #endregion CONSTRUCTORS

        #region METHODS
        /// <summary>
        /// Builds a fresh DTO from the four current values, so it reflects every edit made through
        /// the bindings up to this call.
        /// </summary>
        public MonCheckNotificationSettingDTO ToDto()
        {
            return new MonCheckNotificationSettingDTO
            {
                I3D = I3D,
                Name = Name,
                IsDefault = IsDefault,
                NotificationType = NotificationType
            };
        }
        #endregion METHODS
    }
}
