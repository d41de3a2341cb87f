/*
 * Serializable data contract holding the locally stored monitoring dashboard refresh interval.
 */
using System.Runtime.Serialization;
using DocuBoard.DataObjects.Entities;

namespace DocuBoard.WPF.Views.Settings.Monitoring;

[DataContract]
public class MonitoringSettingsModel : ILocalInformation
{
    [DataMember] public int RefreshInterval { get; set; }
}
