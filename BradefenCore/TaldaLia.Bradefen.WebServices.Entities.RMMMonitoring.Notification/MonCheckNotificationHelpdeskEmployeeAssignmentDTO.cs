namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification
{
    public class MonCheckNotificationHelpdeskEmployeeAssignmentDTO
    {
        public int EmployeeI3D { get; set; }

        public int I3D { get; set; }

        public int NotificationHelpdeskSettingI3D { get; set; }
    }
}
