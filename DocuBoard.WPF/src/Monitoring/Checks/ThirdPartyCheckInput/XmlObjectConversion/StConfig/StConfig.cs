/*
 * XmlSerializer model for a checks root element that holds scheduled tasks.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.StConfig
{
    [XmlRoot(ElementName = "checks")]
    public class StConfig
    {
        /// <summary>
        /// XmlElement on a List reads the repeated scheduledtask elements directly under checks,
        /// with no wrapper element.
        /// </summary>
        [XmlElement(ElementName = "scheduledtask")]
        public List<StConfigScheduledTask> ScheduledTask { get; set; }
    }
}
