using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Notification
{
    public class MonCheckNotificationHelpdeskSettingDTO
    {
        public bool Adviser1 { get; set; }

        public bool Adviser2 { get; set; }

        public bool Adviser3 { get; set; }

        public bool Adviser4 { get; set; }

        public bool Adviser5 { get; set; }

        public bool Adviser6 { get; set; }

        public int? ArticleI3D { get; set; }

        public bool AutomaticallyClose { get; set; }

        public int Category1 { get; set; }

        public int? Category2 { get; set; }

        public int? Category3 { get; set; }

        public int? ClosedState { get; set; }

        public bool CreateOnError { get; set; }

        public bool CreateOnWarning { get; set; }

        public string Description { get; set; }

        public int I3D { get; set; }

        public int NotificationSettingI3D { get; set; }

        public int OpenState { get; set; }

        public int Priority { get; set; }

        public string ShortDescription { get; set; }

        public int Type { get; set; }

        public List<MonCheckNotificationHelpdeskSettingDTO> ObjectToList()
        {
            return new List<MonCheckNotificationHelpdeskSettingDTO> { this };
        }
    }
}
