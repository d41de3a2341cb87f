using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification
{
    public class MonCheckNotificationEmailSettingDTO
    {
        public bool Adviser1 { get; set; }

        public bool Adviser2 { get; set; }

        public bool Adviser3 { get; set; }

        public bool Adviser4 { get; set; }

        public bool Adviser5 { get; set; }

        public bool Adviser6 { get; set; }

        public string Body { get; set; }

        public int I3D { get; set; }

        public string MailFrom { get; set; }

        public int NotificationSettingI3D { get; set; }

        public bool SendOnClosed { get; set; }

        public bool SendOnError { get; set; }

        public bool? SendOnSuccess { get; set; }

        public bool SendOnWarning { get; set; }

        public string Subject { get; set; }

        public List<MonCheckNotificationEmailSettingDTO> ObjectToList()
        {
            return new List<MonCheckNotificationEmailSettingDTO> { this };
        }
    }
}
