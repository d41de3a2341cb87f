namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification
{
    public class MonCheckNotificationEmailRecipientDTO
    {
        public int? EmployeeI3D { get; set; }

        public string FirstName { get; set; }

        public int I3D { get; set; }

        public string LastName { get; set; }

        public string MailAddress { get; set; }

        public int NotificationEmailSettingI3D { get; set; }
    }
}
