using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification.MonActivityFeed
{
    public class MonActivityFeedNotificationSettingCustomerAssignmentDTO
    {
        public MonActivityKind ActivityKind { get; set; }

        public int? CustomerI3D { get; set; }

        public int? CustomerSiteI3D { get; set; }

        public int I3D { get; set; }

        public int NotificationSettingI3D { get; set; }
    }
}
