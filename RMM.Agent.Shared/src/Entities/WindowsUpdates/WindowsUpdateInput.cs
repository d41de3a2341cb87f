using System.Collections.Generic;
using System.Runtime.Serialization;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.WindowsUpdates;
using Bradefen.Data.WebServices.Monitoring;

namespace RMM.Agent.Shared.Entities.WindowsUpdates;

/// <summary>
/// Only [DataMember] properties are serialized; a new property without the attribute is silently
/// dropped by DataContractSerializer.
/// </summary>
[DataContract]
public class WindowsUpdateInput
{
    /// <summary>
    /// If true, it means that all jobs that need to be installed are on the agent client. If false, the permitted jobs that must be approved first are also taken into account.
    /// </summary>
    [DataMember]
    public bool IsJobInstallation { get; set; }
    
    /// <summary>
    /// The asset management device
    /// </summary>
    [DataMember]
    public AssetManagementDeviceDTO AssetManagementDeviceDTO { get; set; }
    
    /// <summary>
    /// The required parameters to install the jobs
    /// </summary>
    [DataMember]
    public WindowsUpdatePolicyInputParams WindowsUpdatePolicyInputParams { get; set; }
    
    /// <summary>
    /// The required parameters to install the jobs
    /// </summary>
    [DataMember]
    public WindowsUpdateJobInputParams WindowsUpdateJobInputParams { get; set; }
}

/// <summary>
/// Used when IsJobInstallation is true and the job list is sent directly.
/// </summary>
[DataContract]
public class WindowsUpdateJobInputParams
{
    /// <summary>
    /// Contains the jobs to be installed
    /// </summary>
    [DataMember]
    public List<WindowsUpdateJobDTO> Jobs { get; set; }
}

/// <summary>
/// Policy form, used when jobs still need approval; it carries its own Jobs list, separate from the
/// job input params, and only one of the two is set.
/// </summary>
[DataContract]
public class WindowsUpdatePolicyInputParams
{
    /// <summary>
    /// Contains the combined automatic approval rule entries, which will be synchronized with the policy
    /// </summary>
    [DataMember]
    public WindowsUpdatePolicyAutoApprovalSettingDTO AutoApprovalSetting { get; set; }
    
    /// <summary>
    /// The list of selected categories
    /// </summary>
    [DataMember]
    public List<WindowsUpdateCategoryDTO> Categories { get; set; }

    /// <summary>
    /// Contains the combined and prepared exceptional rules to be added
    /// </summary>
    [DataMember]
    public List<AssetManagementWindowsUpdateSpecialProductSettingsDTO> ExceptionRules { get; set; }

    /// <summary>
    /// Contains the combined windows update jobs to be installed with DateTimeOffset Now
    /// </summary>
    [DataMember]
    public List<WindowsUpdateJobDTO> Jobs { get; set; }
}
