/*
 * Result data of one falcon secure check run, holding the device, vulnerability, customer score
 * and AD breach values, a pass flag for each sub-check, and optional detail and error text.
 */
using RMM.Checks.Shared.Entities;

namespace DocuBoard.WPF.Views.Monitoring.Checks.FalconSecureCheck.Entities;

public class FalconSecureCheckOutput : BaseCheckOutput
{
    public int CveCount { get; set; }
    public int VulnerabilityCount { get; set; }
    public double CustomerScore { get; set; }
    public int AdUserBreachesCount { get; set; }
        
    public bool DeviceCheckPassed { get; set; }
    public bool CustomerCheckPassed { get; set; }
    public bool AdUserBreachesCheckPassed { get; set; }
        
    public string Details { get; set; }
    public string ErrorMessage { get; set; }
}
