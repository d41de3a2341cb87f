using System.Collections.Generic;
using System.Runtime.Serialization;
using Bradefen.Interfaces.RMMMonitoring;
using DocuBoard.DataObjects.Entities;
using Newtonsoft.Json;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.CheckResultsOverview;

/// <summary>
/// Represents the filter state applied to a check results dashboard tab.
/// </summary>
[DataContract]
public class AppliedFilterModel : ILocalInformation
{
    #region Public Properties

    /// <summary>
    /// Gets or sets the check result status filter.
    /// </summary>
    [DataMember, JsonProperty(TypeNameHandling = TypeNameHandling.None)]
    public List<MonCheckResult?> AppliedFilter { get; set; }

    /// <summary>
    /// Gets or sets the device class filter.
    /// </summary>
    [DataMember]
    public List<string> DeviceClasses { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether to hide offline workstations.
    /// </summary>
    [DataMember]
    public bool HideOfflineWorkstations { get; set; }

    #endregion
}
