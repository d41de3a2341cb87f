using Bradefen.Interfaces.RMMMonitoring;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification
{
    public class MonCheckNotificationSettingCustomerAssignmentDTO
    {
        public MonCheckType CheckType { get; set; }

        public int? CustomerI3D { get; set; }

        public int? CustomerSiteI3D { get; set; }

        public MonCheckDeviceType DeviceType { get; set; }

        public int I3D { get; set; }

        public int NotificationSettingI3D { get; set; }
    }
}
