using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification;
using DocuBoard.WPF.Utilities;

namespace DocuBoard.WPF.Views.Monitoring.Settings.NotificationSettings.Models
{
    /// <summary>
    /// The global assignment of a default template: a customer assignment without customer and site.
    /// </summary>
    public class NotificationSettingDefaultCustomerAssignmentModel : RiverModel
    {
        private int _notificationSettingI3D;
        public int NotificationSettingI3D
        {
            get { return _notificationSettingI3D; }
            set { Set(ref _notificationSettingI3D, value); }
        }

        public MonCheckNotificationSettingCustomerAssignmentDTO ToDto()
        {
            return new MonCheckNotificationSettingCustomerAssignmentDTO
            {
                I3D = I3D,
                NotificationSettingI3D = NotificationSettingI3D,
                CustomerI3D = null,
                CustomerSiteI3D = null
            };
        }
    }
}
