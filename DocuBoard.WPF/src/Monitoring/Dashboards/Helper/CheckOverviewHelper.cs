/*
 * Turns the JSON text stored for a monitoring check into typed objects, choosing the target class
 * from the check's MonCheckType. Separate methods cover a check's output and its input. Input
 * comes either as the shared entity or wrapped in a WPF-side Mon* class. Self-healing output and
 * input are handled too, but only three check types support them. Each JSON method returns null
 * for blank text, for a check type it has no case for, and for any exception, which it logs first,
 * so callers see null rather than an error. The generic cast helper narrows a returned object and
 * throws when the type is wrong.
 */
using System;
using DocuBoard.Logging;
using Newtonsoft.Json;
using RMM.Checks.Shared.Entities;
using RMM.Checks.Shared.Entities.HyperVCheck;
using RMM.Checks.Shared.Entities.MSBackupCheck;
using System.Windows;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.Helper
{
    /// <summary>
    /// Holds only static methods and no fields, so no state carries from one call to the next and
    /// no setup is needed before calling.
    /// </summary>
    public class CheckOverviewHelper
    {
        /// <summary>
        /// Deserializes a check's output JSON into the output entity for checkType and returns it
        /// as object, so callers cast it themselves, for example through
        /// ConvertCheckOutputObjectToType. With checkType Ping the text becomes a PingCheckOutput.
        /// A check type without a case below yields null even when the JSON itself is valid.
        /// </summary>
        public static object ConvertCheckOutputJsonToObject(string checkOutput, Bradefen.Interfaces.RMMMonitoring.MonCheckType checkType)
        {
            // Null, empty and whitespace-only text all short-circuit to null here, before
            // Newtonsoft is ever called.
            if (string.IsNullOrWhiteSpace(checkOutput))
            {
                return null;
            }
            // Wrapping the whole switch means malformed JSON, or JSON whose values don't fit the
            // target class, ends as a logged null instead of an exception reaching the UI.
            try
            {
                // Each case maps one check type to exactly one target class; a new check type
                // needs its own case here, or its output silently comes back null.
                switch (checkType)
                {
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Application:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.ApplicationCheck.ApplicationCheckOutput>(checkOutput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Antivirus_Status:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.Antivirus.AntivirusCheckOutput>(checkOutput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.EventLog:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.EventlogCheck.EventlogCheckOutput>(checkOutput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.FileSize:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.FileSizeCheck.FileSizeCheckOutput>(checkOutput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Harddrive:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.HardDriveCheck.HardDriveCheckOutput>(checkOutput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Http:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.HttpCheck.HttpCheckOutput>(checkOutput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Login:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.LoginFailedCheck.LoginFailedCheckOutput>(checkOutput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.WindowsUpdate_Patches:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.PatchesCheck.PatchesCheckOutput>(checkOutput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Performance:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.PerformanceCheck.PerformanceCheckOutput>(checkOutput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Ping:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.PingCheck.PingCheckOutput>(checkOutput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Service:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.WindowsServiceCheck.WindowsServiceCheckOutput>(checkOutput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Backup:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.BackupCheck.BackupCheckOutput>(checkOutput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.HyperV:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.HyperVCheck.HyperVCheckOutput>(checkOutput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.MsBackup:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.MSBackupCheck.MSBackupCheckOutput>(checkOutput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Powershell:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.PowershellCheck.PowershellCheckOutput>(checkOutput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Smart:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.SmartCheck.SmartCheckOutput>(checkOutput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.SNMP:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.SNMPCheck.SNMPCheckOutput>(checkOutput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Sql:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.SqlCheck.SqlCheckOutput>(checkOutput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Ssl:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.SslCheck.SslCheckOutput>(checkOutput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.VendorWarranty:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.VendorWarrantyCheck.VendorWarrantyCheckOutput>(checkOutput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.EvteTo:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.EvteToCheck.EvteToCheckOutput>(checkOutput);
                    // LastContact reads into this folder's LastContactCheckOutputModel, which adds
                    // nothing to BaseCheckOutput. Only base properties get filled; by Newtonsoft's
                    // default, JSON fields with no matching property are ignored.
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.LastContact:
                        return JsonConvert.DeserializeObject<LastContactCheckOutputModel>(checkOutput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.SecurePoint:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.SecurePointCheck.SecurePointCheckOutput>(checkOutput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.RAID:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.RaidControllerCheck.RaidControllerCheckOutput>(checkOutput);
                    // FalconSecure targets an entity from the WPF project's own FalconSecureCheck
                    // namespace instead of the RMM.Checks.Shared types used by the other cases.
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.FalconSecure:
                        return JsonConvert.DeserializeObject<DocuBoard.WPF.Views.Monitoring.Checks.FalconSecureCheck.Entities.FalconSecureCheckOutput>(checkOutput);
                    // Any unlisted check type returns null without logging, which to a caller
                    // looks the same as a failed parse or blank input.
                    default:
                        return null;
                }
            }
            catch (Exception e)
            {
                // Only the exception and its message are logged; the check type and the JSON text
                // are not, so the log alone doesn't show which check failed.
                DocuBoardLogging.DocuBoardBllLogger.Error(e.Message, e);
                // Returning null makes a parse failure indistinguishable from blank input or an
                // unsupported type.
                return null;
            }
        }

        /// <summary>
        /// Narrows an object from one of the Convert methods to T using a type pattern, so an
        /// instance of a subclass of T also passes. A null argument never matches a pattern, so a
        /// null result (from blank, unsupported or failed JSON) throws here. Example: a
        /// PingCheckOutput passed with T = PingCheckOutput comes back unchanged, while the same
        /// object with T = HttpCheckOutput throws.
        /// </summary>
        public static T ConvertCheckOutputObjectToType<T>(object checkOutput)
        {
            if (checkOutput is T obj)
            {
                return obj;
            }
            else
            {
                // The ArgumentException carries no message or parameter name, so only the caller's
                // stack trace shows which type was expected.
                throw new ArgumentException();
            }
        }

        /// <summary>
        /// Deserializes a check's input JSON into the shared input entity, then wraps it in the
        /// matching Mon* class from the WPF Checks.Entities namespaces. Unlike the output method,
        /// it has no case for LastContact or SecurePoint, so input JSON for those gives null.
        /// </summary>
        public static object ConvertCheckInputJsonToObject(string checkInput, Bradefen.Interfaces.RMMMonitoring.MonCheckType checkType)
        {
            if (string.IsNullOrWhiteSpace(checkInput))
            {
                return null;
            }
            // The try also covers the wrapper constructors, so an exception thrown while building
            // a Mon* object is logged and turned into null just like a JSON error.
            try
            {
                switch (checkType)
                {
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Application:
                        // Deserialization runs first and its result goes straight into the wrapper
                        // constructor; JSON text that is the literal null hands the constructor a
                        // null entity.
                        return new DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems.MonApplicationCheckInput(JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.ApplicationCheck.ApplicationCheckInput>(checkInput));
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Antivirus_Status:
                        return new DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems.MonAntivirusCheckInput(JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.Antivirus.AntivirusCheckInput>(checkInput));
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.EventLog:
                        return new DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems.MonEventlogCheckInput(JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.EventlogCheck.EventlogCheckInput>(checkInput));
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.FileSize:
                        return new DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems.MonFileSizeCheckInput(JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.FileSizeCheck.FileSizeCheckInput>(checkInput));
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Harddrive:
                        return new DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems.MonHardDriveCheckInput(JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.HardDriveCheck.HardDriveCheckInput>(checkInput));
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Http:
                        // Wrapper classes sit in different namespaces by group: Network for Http,
                        // Ping and Ssl; Backup for both backup checks; Other for Powershell and
                        // Sql; sub-namespaces for HyperV and EvteTo. Check the case itself to find
                        // a wrapper's class.
                        return new DocuBoard.WPF.Views.Monitoring.Checks.Entities.Network.MonHttpCheckInput(JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.HttpCheck.HttpCheckInput>(checkInput));
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Login:
                        return new DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems.MonLoginFailedCheckInput(JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.LoginFailedCheck.LoginFailedCheckInput>(checkInput));
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.WindowsUpdate_Patches:
                        return new DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems.MonPatchesCheckInput(JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.PatchesCheck.PatchesCheckInput>(checkInput));
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Performance:
                        return new DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems.MonPerformanceCheckInput(JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.PerformanceCheck.PerformanceCheckInput>(checkInput));
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Ping:
                        return new DocuBoard.WPF.Views.Monitoring.Checks.Entities.Network.MonPingCheckInput(JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.PingCheck.PingCheckInput>(checkInput));
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Service:
                        return new DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems.MonWinServiceCheckInput(JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.WindowsServiceCheck.WindowsServiceCheckInput>(checkInput));
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Backup:
                        return new DocuBoard.WPF.Views.Monitoring.Checks.Entities.Backup.MonBackupCheckInput(JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.BackupCheck.BackupCheckInput>(checkInput));
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.HyperV:
                        return new DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems.HyperV.MonHyperVCheckInput(JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.HyperVCheck.HyperVCheckInput>(checkInput));
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.MsBackup:
                        return new DocuBoard.WPF.Views.Monitoring.Checks.Entities.Backup.MonMsBackupCheckInput(JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.MSBackupCheck.MSBackupCheckInput>(checkInput));
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Powershell:
                        return new DocuBoard.WPF.Views.Monitoring.Checks.Entities.Other.MonPowershellCheckInput(JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.PowershellCheck.PowershellCheckInput>(checkInput));
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Smart:
                        return new DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems.MonSmartCheckInput(JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.SmartCheck.SmartCheckInput>(checkInput));
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.SNMP:
                        return new DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems.MonSNMPCheckInput(JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.SNMPCheck.SNMPCheckInput>(checkInput));
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Sql:
                        return new DocuBoard.WPF.Views.Monitoring.Checks.Entities.Other.MonSqlCheckInput(JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.SqlCheck.SqlCheckInput>(checkInput));
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Ssl:
                        return new DocuBoard.WPF.Views.Monitoring.Checks.Entities.Network.MonSslCheckInput(JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.SslCheck.SslCheckInput>(checkInput));
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.VendorWarranty:
                        return new DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems.MonVendorWarrantyCheckInput(JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.VendorWarrantyCheck.VendorWarrantyCheckInput>(checkInput));
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.EvteTo:
                        return new DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems.EvteTo.MonEvteToCheckInput(JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.EvteToCheck.EvteToCheckInput>(checkInput));
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.RAID:
                        return new DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems.MonRaidControllerCheckInput(JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.RaidControllerCheck.RaidControllerCheckInput>(checkInput));
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.FalconSecure:
                        // FalconSecure is the only case here that is not wrapped; it returns the
                        // WPF-side FalconSecureCheckInput directly, the same object
                        // ConvertCheckInputJsonToCheckInputObject returns for this type.
                        return JsonConvert.DeserializeObject<DocuBoard.WPF.Views.Monitoring.Checks.FalconSecureCheck.Entities.FalconSecureCheckInput>(checkInput);
                    // Unmatched types, LastContact and SecurePoint among them, end here with null
                    // and nothing logged.
                    default:
                        return null;
                }
            }
            catch (Exception e)
            {
                // Logged and swallowed the same way as in the output method, including wrapper
                // constructor failures.
                DocuBoardLogging.DocuBoardBllLogger.Error(e.Message, e);
                return null;
            }
        }

        /// <summary>
        /// Covers the same check types as ConvertCheckInputJsonToObject but returns the bare
        /// deserialized entity with no Mon* wrapper, for callers that need the shared input type
        /// itself.
        /// </summary>
        public static object ConvertCheckInputJsonToCheckInputObject(string checkInput, Bradefen.Interfaces.RMMMonitoring.MonCheckType checkType)
        {
            if (string.IsNullOrWhiteSpace(checkInput))
            {
                return null;
            }
            try
            {
                // Keep this switch in step with the wrapping one above; a type added to only one
                // of them converts in one method and returns null in the other.
                switch (checkType)
                {
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Application:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.ApplicationCheck.ApplicationCheckInput>(checkInput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Antivirus_Status:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.Antivirus.AntivirusCheckInput>(checkInput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.EventLog:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.EventlogCheck.EventlogCheckInput>(checkInput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.FileSize:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.FileSizeCheck.FileSizeCheckInput>(checkInput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Harddrive:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.HardDriveCheck.HardDriveCheckInput>(checkInput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Http:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.HttpCheck.HttpCheckInput>(checkInput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Login:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.LoginFailedCheck.LoginFailedCheckInput>(checkInput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.WindowsUpdate_Patches:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.PatchesCheck.PatchesCheckInput>(checkInput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Performance:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.PerformanceCheck.PerformanceCheckInput>(checkInput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Ping:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.PingCheck.PingCheckInput>(checkInput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Service:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.WindowsServiceCheck.WindowsServiceCheckInput>(checkInput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Backup:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.BackupCheck.BackupCheckInput>(checkInput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.HyperV:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.HyperVCheck.HyperVCheckInput>(checkInput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.MsBackup:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.MSBackupCheck.MSBackupCheckInput>(checkInput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Powershell:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.PowershellCheck.PowershellCheckInput>(checkInput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Smart:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.SmartCheck.SmartCheckInput>(checkInput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.SNMP:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.SNMPCheck.SNMPCheckInput>(checkInput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Sql:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.SqlCheck.SqlCheckInput>(checkInput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Ssl:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.SslCheck.SslCheckInput>(checkInput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.VendorWarranty:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.VendorWarrantyCheck.VendorWarrantyCheckInput>(checkInput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.EvteTo:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.EvteToCheck.EvteToCheckInput>(checkInput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.RAID:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.RaidControllerCheck.RaidControllerCheckInput>(checkInput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.FalconSecure:
                        return JsonConvert.DeserializeObject<DocuBoard.WPF.Views.Monitoring.Checks.FalconSecureCheck.Entities.FalconSecureCheckInput>(checkInput);
                    // Same default as the wrapping method, so both input methods agree on which
                    // types yield null.
                    default:
                        return null;
                }
            }
            catch (Exception e)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(e.Message, e);
                return null;
            }
        }

        /// <summary>
        /// Deserializes what a check's self-healing step produced. Only Application, Harddrive and
        /// Service have cases, so for every other check type null is the normal result, not a sign
        /// of error.
        /// </summary>
        public static object ConvertCheckSelfHealingOutputJsonToObject(string checkSelfHealingOutput, Bradefen.Interfaces.RMMMonitoring.MonCheckType checkType)
        {
            if (string.IsNullOrWhiteSpace(checkSelfHealingOutput))
            {
                return null;
            }
            try
            {
                // A check type that gains self-healing support needs a case here and in the
                // self-healing input switch below.
                switch (checkType)
                {
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Application:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.ApplicationCheck.ApplicationSelfHealingOutput>(checkSelfHealingOutput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Harddrive:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.HardDriveCheck.HardDriveSelfHealingOutput>(checkSelfHealingOutput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Service:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.WindowsServiceCheck.WindowsServiceSelfHealingOutput>(checkSelfHealingOutput);
                    default:
                        return null;
                }
            }
            catch (Exception e)
            {
                // Logged like the other conversions, then reported as null, the same as an
                // unsupported type.
                DocuBoardLogging.DocuBoardBllLogger.Error(e.Message, e);
                return null;
            }
        }

        /// <summary>
        /// Input-side counterpart of the self-healing output method, covering the same three check
        /// types; any other type gets null from both methods.
        /// </summary>
        public static object ConvertCheckSelfHealingInputJsonToObject(string checkSelfHealingInput, Bradefen.Interfaces.RMMMonitoring.MonCheckType checkType)
        {
            if (string.IsNullOrWhiteSpace(checkSelfHealingInput))
            {
                return null;
            }
            try
            {
                // Same three cases as the self-healing output switch, each mapped to its own
                // SelfHealingInput class.
                switch (checkType)
                {
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Application:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.ApplicationCheck.ApplicationSelfHealingInput>(checkSelfHealingInput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Harddrive:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.HardDriveCheck.HardDriveSelfHealingInput>(checkSelfHealingInput);
                    case Bradefen.Interfaces.RMMMonitoring.MonCheckType.Service:
                        return JsonConvert.DeserializeObject<RMM.Checks.Shared.Entities.WindowsServiceCheck.WindowsServiceSelfHealingInput>(checkSelfHealingInput);
                    default:
                        return null;
                }
            }
            catch (Exception e)
            {
                // A failed parse is logged and then returned as null, the same as blank text or an
                // unsupported type.
                DocuBoardLogging.DocuBoardBllLogger.Error(e.Message, e);
                return null;
            }
        }
    }
}
