/*
 * Declares an empty subclass of BaseCheckOutput that CheckOverviewHelper uses as the target class
 * when deserializing LastContact check output. Since it adds no members, that JSON fills only what
 * BaseCheckOutput declares.
 */
using RMM.Checks.Shared.Entities;
using RMM.Checks.Shared.Entities.Antivirus;
using RMM.Checks.Shared.Entities.ApplicationCheck;
using RMM.Checks.Shared.Entities.BackupCheck;
using RMM.Checks.Shared.Entities.EventlogCheck;
using RMM.Checks.Shared.Entities.FileSizeCheck;
using RMM.Checks.Shared.Entities.HardDriveCheck;
using RMM.Checks.Shared.Entities.HttpCheck;
using RMM.Checks.Shared.Entities.HyperVCheck;
using RMM.Checks.Shared.Entities.LoginFailedCheck;
using RMM.Checks.Shared.Entities.MSBackupCheck;
using RMM.Checks.Shared.Entities.PatchesCheck;
using RMM.Checks.Shared.Entities.PerformanceCheck;
using RMM.Checks.Shared.Entities.PingCheck;
using RMM.Checks.Shared.Entities.PowershellCheck;
using RMM.Checks.Shared.Entities.RaidControllerCheck;
using RMM.Checks.Shared.Entities.SecurePointCheck;
using RMM.Checks.Shared.Entities.SmartCheck;
using RMM.Checks.Shared.Entities.SNMPCheck;
using RMM.Checks.Shared.Entities.SqlCheck;
using RMM.Checks.Shared.Entities.SslCheck;
using RMM.Checks.Shared.Entities.VendorWarrantyCheck;
using RMM.Checks.Shared.Entities.EvteToCheck;
using RMM.Checks.Shared.Entities.WindowsServiceCheck;
using Bradefen.Interfaces.RMMMonitoring;
using DocuBoard.Logging;
using DocuBoard.WPF.Views.Monitoring.Checks.FalconSecureCheck.Entities;
using Newtonsoft.Json;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.Helper
{
    /// <summary>
    /// Any property added here is filled from matching JSON names by the helper's Newtonsoft call;
    /// JSON fields with no matching property are skipped. As a distinct type, it also lets a type
    /// test tell LastContact output apart from other outputs.
    /// </summary>
    public class LastContactCheckOutputModel : BaseCheckOutput
    {
    }   
}
