/*
 * Converts check configurations from an older asset-management model into new monitoring checks,
 * each paired with the id of the device it belongs to. FetchAndConvertAllChecks loads the active
 * configurations once and passes the same list to every converter except the SNMP one. The
 * converters run concurrently, and each fetches its own old records through the injected service.
 * Each converter filters configurations by an old type code, joins them to old records by CheckID,
 * builds a typed input, serializes it to JSON inside a MonCheckDTO and wraps that in a MonCheck.
 * The converters share the service field, the read-only configuration list and the interval and
 * unit helpers.
 */
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Interfaces.DocuBoard.SNMP;
using Bradefen.Interfaces.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.SNMP;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using DevExpress.Mvvm.Native;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Utilities;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using Newtonsoft.Json;
using RMM.Checks.Shared.Entities.Antivirus;
using RMM.Checks.Shared.Entities.ApplicationCheck;
using RMM.Checks.Shared.Entities.BackupCheck;
using RMM.Checks.Shared.Entities.EventlogCheck;
using RMM.Checks.Shared.Entities.FileSizeCheck;
using RMM.Checks.Shared.Entities.HardDriveCheck;
using RMM.Checks.Shared.Entities.HttpCheck;
using RMM.Checks.Shared.Entities.LoginFailedCheck;
using RMM.Checks.Shared.Entities.MSBackupCheck;
using RMM.Checks.Shared.Entities.PatchesCheck;
using RMM.Checks.Shared.Entities.PerformanceCheck;
using RMM.Checks.Shared.Entities.PingCheck;
using RMM.Checks.Shared.Entities.PowershellCheck;
using RMM.Checks.Shared.Entities.SmartCheck;
using RMM.Checks.Shared.Entities.SNMPCheck;
using RMM.Checks.Shared.Entities.SslCheck;
using RMM.Checks.Shared.Entities.VendorWarrantyCheck;
using RMM.Checks.Shared.Entities.WindowsServiceCheck;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

namespace DocuBoard.WPF.Views.Monitoring.ImportChecks.Logic
{
    /// <summary>
    /// Besides the injected service, the class keeps no state between calls. Each call to
    /// FetchAndConvertAllChecks fetches fresh data and builds a new result list.
    /// </summary>
    public class ConvertChecksService : IConvertChecksService
    {
        /// <summary>
        /// These are the old type codes, compared against the byte CheckType of each configuration.
        /// Each converter casts one member to byte for its filter. A configuration whose code is
        /// not listed here matches no filter and is left out of the result. The numbers must match
        /// the stored data, so renumbering a member changes which configurations a converter picks
        /// up.
        /// </summary>
        private enum OldCheckType : byte
        {
            CheckTypeDiskFree = 1,
            CheckTypeUpdates = 2,
            CheckTypeService = 3,
            CheckTypeAntivirus = 4,
            CheckTypePing = 5,
            CheckTypeEventlog = 8,
            CheckTypePowerShellScript = 9,
            CheckTypeServiceContract = 10,
            CheckTypeMSBackup = 11,
            CheckTypeBackup = 12,
            CheckTypeHTTP = 13,
            CheckTypeSSL = 15,
            CheckTypePerformance = 16,
            CheckTypeLoginFailed = 17,
            CheckTypeSMART = 18,
            CheckTypeFileSize = 19,
            CheckTypeProcess = 22
        }

        /// <summary>
        /// Every read goes through this service: active configurations, old records per kind, file
        /// size paths and old SNMP records. The converters call several of its methods at the same
        /// time while they run concurrently.
        /// </summary>
        private readonly IAssetManagementCheckService _checkService;

        /// <summary>
        /// The service is stored without a null check. A null service fails at the first call
        /// inside FetchAndConvertAllChecks.
        /// </summary>
        public ConvertChecksService(IAssetManagementCheckService checkService)
        {
            _checkService = checkService;
        }

        /// <summary>
        /// Loads the active old configurations once and converts every supported kind into new
        /// checks, returned as (device id, check) pairs grouped by kind in the order of the
        /// AddRange calls below. If any converter throws, Task.WhenAll rethrows and nothing is
        /// returned.
        /// </summary>
        public async Task<List<(int deviceId, MonCheck check)>> FetchAndConvertAllChecks()
        {
            // Only the Data property of the response is read. That single list object is then
            // passed to every converter below.
            var oldConfigurations = (await _checkService.GetActiveAssetManagementCheckConfiguration()).Data;

            List<(int deviceId, MonCheck check)> newConfigurations = new List<(int deviceId, MonCheck check)>();

            // All converter tasks are started before anything is awaited, so their service calls
            // overlap. Each converter reads the shared configuration list but does not modify it.
            var antivirusChecks = GetAllAntivirusChecks(oldConfigurations);
            var applicationChecks = GetAllApplicationChecks(oldConfigurations);
            var backupChecks = GetAllBackupChecks(oldConfigurations);
            var eventlogChecks = GetAllEventlogChecks(oldConfigurations);
            var hardDriveChecks = GetAllHardDriveChecks(oldConfigurations);
            var httpChecks = GetAllHttpChecks(oldConfigurations);
            var loginFailedChecks = GetAllLoginFailedChecks(oldConfigurations);
            var msBackupChecks = GetAllMSBackupChecks(oldConfigurations);
            var patchChecks = GetAllPatchChecks(oldConfigurations);
            var performanceChecks = GetAllPerformanceChecks(oldConfigurations);
            var pingChecks = GetAllPingChecks(oldConfigurations);
            var powershellChecks = GetAllPowerShellChecks(oldConfigurations);
            var smartChecks = GetAllSmartChecks(oldConfigurations);
            var sslChecks = GetAllSslChecks(oldConfigurations);
            var vendorChecks = GetAllVendorChecks(oldConfigurations);
            var windowsServiceChecks = GetAllWindowsServiceChecks(oldConfigurations);
            // SNMP conversion takes no configurations. It reads its own old SNMP records, so SNMP
            // checks are produced whether or not a matching active configuration exists.
            var snmpChecks = GetAllSNMPChecks();
            var fileSizeChecks = GetAllFileSizeChecks(oldConfigurations);

            // If more than one converter throws, the task returned by WhenAll holds all of their
            // exceptions, but awaiting it rethrows only the first one.
            await Task.WhenAll(antivirusChecks, applicationChecks, backupChecks, eventlogChecks, hardDriveChecks, httpChecks, loginFailedChecks, msBackupChecks, patchChecks,
                performanceChecks, pingChecks, powershellChecks, smartChecks, sslChecks, vendorChecks, windowsServiceChecks, windowsServiceChecks, snmpChecks, fileSizeChecks);

            // Reading .Result here does not block, because Task.WhenAll has already completed
            // every task.
            newConfigurations.AddRange(antivirusChecks.Result);
            newConfigurations.AddRange(applicationChecks.Result);
            newConfigurations.AddRange(backupChecks.Result);
            newConfigurations.AddRange(eventlogChecks.Result);
            newConfigurations.AddRange(hardDriveChecks.Result);
            newConfigurations.AddRange(httpChecks.Result);
            newConfigurations.AddRange(loginFailedChecks.Result);
            newConfigurations.AddRange(msBackupChecks.Result);
            newConfigurations.AddRange(patchChecks.Result);
            newConfigurations.AddRange(performanceChecks.Result);
            newConfigurations.AddRange(pingChecks.Result);
            newConfigurations.AddRange(powershellChecks.Result);
            newConfigurations.AddRange(smartChecks.Result);
            newConfigurations.AddRange(sslChecks.Result);
            newConfigurations.AddRange(vendorChecks.Result);
            newConfigurations.AddRange(windowsServiceChecks.Result);
            newConfigurations.AddRange(snmpChecks.Result);
            newConfigurations.AddRange(fileSizeChecks.Result);

            // Nothing here removes duplicates. One device can receive several checks of the same
            // kind, for example several file size checks or one SNMP check per IP address.
            return newConfigurations;
        }

        /// <summary>
        /// Maps an old interval in minutes onto the nearest new bucket, then raises it to the
        /// per-kind minimum. For example, 10 maps to 15 minutes, 41 to 60 minutes and 300 to 720
        /// minutes. A missing interval arrives as 0 and falls into the 5-minute bucket before the
        /// minimum applies.
        /// </summary>
        private MonCheckInterval ConvertInterval(int oldInterval, MonCheckInterval minInterval)
        {
            MonCheckInterval interval;

            // Each bound is inclusive, so 5 stays in the 5-minute bucket and 6 moves to 15.
            // Negative values also land in the 5-minute bucket.
            if (oldInterval <= 5)
            {
                interval = MonCheckInterval.Intervall5Minuten;
            }
            else if (oldInterval <= 15)
            {
                interval = MonCheckInterval.Intervall15Minuten;
            }
            else if (oldInterval <= 40)
            {
                // Values from 16 to 40 become 30 minutes.
                interval = MonCheckInterval.Intervall30Minuten;
            }
            else if (oldInterval <= 90)
            {
                interval = MonCheckInterval.Intervall60Minuten;
            }
            else if (oldInterval <= 250)
            {
                // Values from 91 to 250 become 240 minutes. 251 is the first value that reaches
                // the 720-minute bucket.
                interval = MonCheckInterval.Intervall240Minuten;
            }
            else
            {
                // 720 minutes is the largest bucket, so a value such as 10000 also becomes 720.
                interval = MonCheckInterval.Intervall720Minuten;
            }

            // This comparison relies on the MonCheckInterval members being declared in ascending
            // order of duration. With a 60-minute minimum, an old interval of 10 becomes 60
            // minutes.
            if (interval < minInterval)
            {
                interval = minInterval;
            }

            return interval;
        }

        /// <summary>
        /// Converts old antivirus configurations. Only the IgnoreWindowsDefender flag is carried
        /// into the new input, and the interval is raised to at least 60 minutes. The other
        /// per-kind converters below follow the same shape: fetch all old records, filter
        /// configurations by code, look up the record, build the input and wrap it.
        /// </summary>
        private async Task<List<(int deviceId, MonCheck check)>>  GetAllAntivirusChecks(IList<AssetManagementCheckConfigurationDTO> configurations)
        {
            var convertedChecks = new List<(int deviceId, MonCheck check)>();
            // The whole old antivirus table is fetched before the loop. The lookup inside the loop
            // scans it once per configuration.
            var allOldChecks = await _checkService.GetAllAssetManagementAntivirusCheck();

            // The .ToList() takes a snapshot of the configurations of this kind. Each one is
            // matched to its old definition by CheckID, and entries with no match are skipped
            // silently.
            foreach (var oldConfig in configurations.Where(x => x.CheckType == (byte)OldCheckType.CheckTypeAntivirus).ToList())
            {
                // If several old records share an I3D, FirstOrDefault uses the first one. When
                // several configurations point at the same CheckID, the same record is reused and
                // each configuration still gets its own check.
                var oldCheck = allOldChecks.Data.FirstOrDefault(x => x.I3D == oldConfig.CheckID);
                if (oldCheck == null)
                    continue;

                AntivirusCheckInput input = new AntivirusCheckInput()
                {
                    IgnoreWinDefender = oldCheck.IgnoreWindowsDefender
                };

                // The DTO holds the kind, the bucketed interval, a display name and the input as a
                // JSON string. Every converter except the Windows service one appends this same
                // suffix character to the name.
                MonCheckDTO check = new MonCheckDTO()
                {
                    CheckType = MonCheckType.CheckTypeAntivirus,
                    Interval = ConvertInterval(oldConfig.IntervalInMinutes.GetValueOrDefault(), MonCheckInterval.Intervall60Minuten),
                    Name = LocalizedStrings.MonAntivirusCheckEditViewModel_AntivirusCheck + "\u0084",
                    CheckInput = JsonConvert.SerializeObject(input)
                };

                // The device id is taken from the configuration, not from the old record.
                convertedChecks.Add((oldConfig.DeviceId, new MonCheck(check)));
            }

            return convertedChecks;
        }

        /// <summary>
        /// Converts old process configurations into application checks with a 30-minute minimum
        /// interval. A converted check always reports an error when the application is not running,
        /// whatever the old record held.
        /// </summary>
        private async Task<List<(int deviceId, MonCheck check)>> GetAllApplicationChecks(IList<AssetManagementCheckConfigurationDTO> configurations)
        {
            var convertedChecks = new List<(int deviceId, MonCheck check)>();
            var allOldChecks = await _checkService.GetAllAssetManagementApplicationChecks();

            foreach (var oldConfig in configurations.Where(x => x.CheckType == (byte)OldCheckType.CheckTypeProcess).ToList())
            {
                var oldCheck = allOldChecks.Data.FirstOrDefault(x => x.I3D == oldConfig.CheckID);
                if (oldCheck == null)
                    continue;

                // Old memory limits are whole percentages and become fractions, so 80 becomes 0.8.
                // LimitIsFixed false marks them as relative limits.
                ApplicationCheckInput input = new ApplicationCheckInput()
                {
                    ApplicationName = oldCheck.ApplicationName,
                    ErrorIfNotRunning = true, 
                    RamLimitError = new ApplicationRamLimitConfiguration()
                    {
                        LimitIsFixed = false,
                        Limit = oldCheck.MaxMemoryLoadError / (decimal)100.0
                    },
                    RamLimitWarning = new ApplicationRamLimitConfiguration()
                    {
                        LimitIsFixed = false,
                        Limit = oldCheck.MaxMemoryLoadWarning / (decimal)100.0
                    }
                };

                MonCheckDTO check = new MonCheckDTO()
                {
                    CheckType = MonCheckType.CheckTypeApplication,
                    Interval = ConvertInterval(oldConfig.IntervalInMinutes.GetValueOrDefault(), MonCheckInterval.Intervall30Minuten),
                    Name = LocalizedStrings.AnwendungsCheck + "\u0084",
                    CheckInput = JsonConvert.SerializeObject(input)
                };

                convertedChecks.Add((oldConfig.DeviceId, new MonCheck(check)));
            }

            return convertedChecks;
        }

        /// <summary>
        /// Converts old backup status records into backup file checks, carrying over the job id,
        /// the SQL user name, the password and the integrated security flag. The check is named
        /// after the old job name, not a localized resource text.
        /// </summary>
        private async Task<List<(int deviceId, MonCheck check)>> GetAllBackupChecks(IList<AssetManagementCheckConfigurationDTO> configurations)
        {
            const int converted = 0;
            var convertedChecks = new List<(int deviceId, MonCheck check)>();
            var allOldChecks = await _checkService.GetAllAssetManagementBackupStatusCheck();

            foreach (var oldConfig in configurations.Where(x => x.CheckType == (byte)OldCheckType.CheckTypeBackup).ToList())
            {
                // Only backup records whose BackupTypeI3D is 0 are converted. Configurations
                // pointing at any other backup type are skipped.
                var oldCheck = allOldChecks.Data.FirstOrDefault(x => x.I3D == oldConfig.CheckID && x.BackupTypeI3D == converted);
                if (oldCheck == null)
                    continue;

                // The stored password is decrypted with SecurityAesCryptoEngine and then encrypted
                // with StringCipher, so the JSON input holds the StringCipher output instead of
                // the old encrypted form.
                BackupCheckInput input = new BackupCheckInput()
                {
                    JobGuid = oldCheck.BackupJobId,
                    SqlUsername = oldCheck.UserName,
                    SqlPassword = StringCipher.Encrypt(SecurityAesCryptoEngine.DecryptData(oldCheck.Password)),
                    UseIntegratedSecurity = oldCheck.IntegratedSecurity
                };

                MonCheckDTO check = new MonCheckDTO()
                {
                    CheckType = MonCheckType.CheckTypeBackupFile,
                    Interval = ConvertInterval(oldConfig.IntervalInMinutes.GetValueOrDefault(), MonCheckInterval.Intervall30Minuten),
                    Name = oldCheck.BackupJobName + "\u0084",
                    CheckInput = JsonConvert.SerializeObject(input)
                };

                convertedChecks.Add((oldConfig.DeviceId, new MonCheck(check)));
            }

            return convertedChecks;
        }

        /// <summary>
        /// Converts old event log checks into event viewer checks with a 15-minute minimum
        /// interval. The log name, source and message text are copied as they are.
        /// </summary>
        private async Task<List<(int deviceId, MonCheck check)>> GetAllEventlogChecks(IList<AssetManagementCheckConfigurationDTO> configurations)
        {
            var convertedChecks = new List<(int deviceId, MonCheck check)>();
            var allOldChecks = await _checkService.GetAllAssetManagementEventLogCheck();

            foreach (var oldConfig in configurations.Where(x => x.CheckType == (byte)OldCheckType.CheckTypeEventlog).ToList())
            {
                var oldCheck = allOldChecks.Data.FirstOrDefault(x => x.I3D == oldConfig.CheckID);
                if (oldCheck == null)
                    continue;

                // A non-numeric or empty EventId is not rejected. TryParse leaves eventId at 0.
                int.TryParse(oldCheck.EventId, out int eventId);
                // An AlertWhen of 0 sets Contains to true, and any other value sets it to false.
                // The entry type goes through ConvertEventLogEntryType, so an unlisted old type
                // leaves EntryType null.
                EventlogCheckInput input = new EventlogCheckInput()
                {
                    Contains = oldCheck.AlertWhen == 0, 
                    EntryType = ConvertEventLogEntryType(oldCheck.EventTypeName),
                    EventId = eventId,
                    Message = oldCheck.MessageContains,
                    LogName = oldCheck.LogType,
                    Source = oldCheck.EventSource
                };

                MonCheckDTO check = new MonCheckDTO()
                {
                    CheckType = MonCheckType.CheckTypeEventViewer,
                    Interval = ConvertInterval(oldConfig.IntervalInMinutes.GetValueOrDefault(), MonCheckInterval.Intervall15Minuten),
                    Name = LocalizedStrings.MonEventLogCheckEditViewModel_EventLogCheck + "\u0084",
                    CheckInput = JsonConvert.SerializeObject(input)
                };

                convertedChecks.Add((oldConfig.DeviceId, new MonCheck(check)));
            }

            return convertedChecks;
        }

        /// <summary>
        /// Translates the old event type enum into the System.Diagnostics type. Any unlisted value
        /// yields null rather than throwing.
        /// </summary>
        private EventLogEntryType? ConvertEventLogEntryType(EventLogEventTypes eventType)
        {
            switch (eventType)
            {
                case EventLogEventTypes.Error:
                    return EventLogEntryType.Error;
                case EventLogEventTypes.FailureAudit:
                    return EventLogEntryType.FailureAudit;
                case EventLogEventTypes.Information:
                    return EventLogEntryType.Information;
                case EventLogEventTypes.Warning:
                    return EventLogEntryType.Warning;
                case EventLogEventTypes.SuccessAudit:
                    return EventLogEntryType.SuccessAudit;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Converts old free disk space checks into hard disk checks for a single drive letter,
        /// with a 30-minute minimum interval.
        /// </summary>
        private async Task<List<(int deviceId, MonCheck check)>> GetAllHardDriveChecks(IList<AssetManagementCheckConfigurationDTO> configurations)
        {
            var convertedChecks = new List<(int deviceId, MonCheck check)>();
            var allOldChecks = await _checkService.GetAllAssetManagementHardDriveCheck();

            foreach (var oldConfig in configurations.Where(x => x.CheckType == (byte)OldCheckType.CheckTypeDiskFree).ToList())
            {
                var oldCheck = allOldChecks.Data.FirstOrDefault(x => x.I3D == oldConfig.CheckID);
                if (oldCheck == null)
                    continue;

                // The stored Criteria is compared with the localized InPercent text, ignoring
                // case. Any other text makes both limits fixed amounts.
                var isInPercent = oldCheck.Criteria.Equals(LocalizedStrings.InPercent, StringComparison.InvariantCultureIgnoreCase);

                // Percent values become fractions, so 15 becomes 0.15. Fixed values are multiplied
                // by 1024 three times in decimal, so 10 becomes 10737418240. The cast to decimal
                // binds before the multiplication, so the product is never computed in int.
                HardDriveCheckInput input = new HardDriveCheckInput()
                {
                    ErrorLimit = new HardDriveLimitConfiguration()
                    {
                        LimitIsFixed = !isInPercent,
                        Limit = isInPercent ? (oldCheck.Error / (decimal)100.0) : (decimal)oldCheck.Error * 1024 * 1024 * 1024
                    }, 
                    WarningLimit = new HardDriveLimitConfiguration()
                    {
                        LimitIsFixed = !isInPercent,
                        Limit = isInPercent ? (oldCheck.Warning / (decimal)100.0) : (decimal)oldCheck.Warning * 1024 * 1024 * 1024
                    }, 
                    HardDriveLetter = oldCheck.Drive
                };

                MonCheckDTO check = new MonCheckDTO()
                {
                    CheckType = MonCheckType.CheckTypeHardDisk,
                    Interval = ConvertInterval(oldConfig.IntervalInMinutes.GetValueOrDefault(), MonCheckInterval.Intervall30Minuten),
                    Name = LocalizedStrings.MonHardDriveCheckEditViewModel_FestplattenCheck + "\u0084",
                    CheckInput = JsonConvert.SerializeObject(input)
                };

                convertedChecks.Add((oldConfig.DeviceId, new MonCheck(check)));
            }

            return convertedChecks;
        }

        /// <summary>
        /// Converts old HTTP checks into HTTP page checks with a 5-minute minimum interval. Only
        /// the URL and a timeout are carried over.
        /// </summary>
        private async Task<List<(int deviceId, MonCheck check)>> GetAllHttpChecks(IList<AssetManagementCheckConfigurationDTO> configurations)
        {
            var convertedChecks = new List<(int deviceId, MonCheck check)>();
            var allOldChecks = await _checkService.GetAllAssetManagementHttpCheck();

            foreach (var oldConfig in configurations.Where(x => x.CheckType == (byte)OldCheckType.CheckTypeHTTP).ToList())
            {
                var oldCheck = allOldChecks.Data.FirstOrDefault(x => x.I3D == oldConfig.CheckID);
                if (oldCheck == null)
                    continue;

                // The old Timeout is multiplied by 60 before the cast, so 2 gives 120 seconds. A
                // null Timeout makes the product null, and ?? then supplies 10 seconds. The int
                // cast drops any fractional part of the product.
                HttpCheckInput input = new HttpCheckInput()
                {
                    TimeoutSeconds = (int)(oldCheck.Timeout * 60 ?? 10), 
                    Url = oldCheck.WebsiteUrl
                };

                MonCheckDTO check = new MonCheckDTO()
                {
                    CheckType = MonCheckType.CheckTypeHttpPage,
                    Interval = ConvertInterval(oldConfig.IntervalInMinutes.GetValueOrDefault(), MonCheckInterval.Intervall5Minuten),
                    Name = LocalizedStrings.MonHttpCheckEditViewModel_WebseitenCheck + "\u0084",
                    CheckInput = JsonConvert.SerializeObject(input)
                };

                convertedChecks.Add((oldConfig.DeviceId, new MonCheck(check)));
            }

            return convertedChecks;
        }

        /// <summary>
        /// Converts old failed-login checks and copies their Error and Warning values unchanged.
        /// The minimum interval is 5 minutes.
        /// </summary>
        private async Task<List<(int deviceId, MonCheck check)>> GetAllLoginFailedChecks(IList<AssetManagementCheckConfigurationDTO> configurations)
        {
            var convertedChecks = new List<(int deviceId, MonCheck check)>();
            var allOldChecks = await _checkService.GetAllAssetManagementLoginFailedCheck();

            foreach (var oldConfig in configurations.Where(x => x.CheckType == (byte)OldCheckType.CheckTypeLoginFailed).ToList())
            {
                var oldCheck = allOldChecks.Data.FirstOrDefault(x => x.I3D == oldConfig.CheckID);
                if (oldCheck == null)
                    continue;

                LoginFailedCheckInput input = new LoginFailedCheckInput()
                {
                    Error = oldCheck.Error, 
                    Warning = oldCheck.Warning
                };

                MonCheckDTO check = new MonCheckDTO()
                {
                    CheckType = MonCheckType.CheckTypeLoginFailed,
                    Interval = ConvertInterval(oldConfig.IntervalInMinutes.GetValueOrDefault(), MonCheckInterval.Intervall5Minuten),
                    Name = LocalizedStrings.MonLoginFailedCheckEditViewModel_FehlgeschlageneLoginversucheCheck + "\u0084",
                    CheckInput = JsonConvert.SerializeObject(input)
                };

                convertedChecks.Add((oldConfig.DeviceId, new MonCheck(check)));
            }

            return convertedChecks;
        }

        /// <summary>
        /// Converts old MS backup checks with a 60-minute minimum interval. Only the day count is
        /// read from the old record.
        /// </summary>
        private async Task<List<(int deviceId, MonCheck check)>> GetAllMSBackupChecks(IList<AssetManagementCheckConfigurationDTO> configurations)
        {
            var convertedChecks = new List<(int deviceId, MonCheck check)>();
            var allOldChecks = await _checkService.GetAllAssetManagementMsBackupCheck();

            foreach (var oldConfig in configurations.Where(x => x.CheckType == (byte)OldCheckType.CheckTypeMSBackup).ToList())
            {
                var oldCheck = allOldChecks.Data.FirstOrDefault(x => x.I3D == oldConfig.CheckID);
                if (oldCheck == null)
                    continue;

                // Error uses the old day count and warning is one day less. For example, 7 gives
                // error 7 and warning 6, and 0 gives a warning of -1.
                MSBackupCheckInput input = new MSBackupCheckInput()
                {
                    MaxAgeInDaysError = oldCheck.ValidateBackDays, 
                    MaxAgeInDaysWarning = oldCheck.ValidateBackDays - 1
                };

                MonCheckDTO check = new MonCheckDTO()
                {
                    CheckType = MonCheckType.CheckTypeMSBackupCheck, 
                    Interval = ConvertInterval(oldConfig.IntervalInMinutes.GetValueOrDefault(), MonCheckInterval.Intervall60Minuten),
                    Name = LocalizedStrings.MonMsBackupCheckEditViewModel_MSBackupCheck + "\u0084",
                    CheckInput = JsonConvert.SerializeObject(input)
                };

                convertedChecks.Add((oldConfig.DeviceId, new MonCheck(check)));
            }

            return convertedChecks;
        }

        /// <summary>
        /// Converts old update checks. It copies the warning and error limits and the driver and
        /// optional update flags, with a 60-minute minimum interval.
        /// </summary>
        private async Task<List<(int deviceId, MonCheck check)>> GetAllPatchChecks(IList<AssetManagementCheckConfigurationDTO> configurations)
        {
            var convertedChecks = new List<(int deviceId, MonCheck check)>();
            var allOldChecks = await _checkService.GetAllAssetManagementPatchesCheck();

            foreach (var oldConfig in configurations.Where(x => x.CheckType == (byte)OldCheckType.CheckTypeUpdates).ToList())
            {
                var oldCheck = allOldChecks.Data.FirstOrDefault(x => x.I3D == oldConfig.CheckID);
                if (oldCheck == null)
                    continue;

                PatchesCheckInput input = new PatchesCheckInput()
                {
                    WarningLimit = oldCheck.Warning,
                    ErrorLimit = oldCheck.Error,
                    IncludeDriverUpdates = oldCheck.IncludeDriverPatches,
                    IncludeOptionalUpdates = oldCheck.IncludeOptionalPatches
                };

                MonCheckDTO check = new MonCheckDTO()
                {
                    CheckType = MonCheckType.CheckTypeUpdates,
                    Interval = ConvertInterval(oldConfig.IntervalInMinutes.GetValueOrDefault(), MonCheckInterval.Intervall60Minuten),
                    Name = LocalizedStrings.MonPatchesCheckEditViewModel_AusstehendePatchesCheck + "\u0084",
                    CheckInput = JsonConvert.SerializeObject(input)
                };

                convertedChecks.Add((oldConfig.DeviceId, new MonCheck(check)));
            }

            return convertedChecks;
        }

        /// <summary>
        /// Converts old performance checks. Each old record has one ServiceType, but the new input
        /// always holds both a memory and a processor configuration.
        /// </summary>
        private async Task<List<(int deviceId, MonCheck check)>> GetAllPerformanceChecks(IList<AssetManagementCheckConfigurationDTO> configurations)
        {
            var convertedChecks = new List<(int deviceId, MonCheck check)>();
            var allOldChecks = await _checkService.GetAllAssetManagementPerformanceCheck();

            foreach (var oldConfig in configurations.Where(x => x.CheckType == (byte)OldCheckType.CheckTypePerformance).ToList())
            {
                var oldCheck = allOldChecks.Data.FirstOrDefault(x => x.I3D == oldConfig.CheckID);
                if (oldCheck == null)
                    continue;

                // Only the configuration matching the old ServiceType takes the old Error and
                // Warning values. The other side gets fixed defaults of 0.9 and 0.8.
                PerformanceCheckInput input = new PerformanceCheckInput()
                {
                    MemoryCheckConfiguration = oldCheck.ServiceType == PerformanceCheckType.PerformanceTypeMemory ?
                    new PerformanceCheckConfiguration()
                    {
                        ErrorPercent = (float)oldCheck.Error / 100f,
                        WarningPercent = (float)oldCheck.Warning / 100f
                    }
                    : new PerformanceCheckConfiguration()
                    {
                        ErrorPercent = 0.9f,
                        WarningPercent = 0.8f
                    },
                    ProcessorCheckConfiguration = oldCheck.ServiceType == PerformanceCheckType.PerformanceTypeProcessor ?
                    new PerformanceCheckConfiguration()
                    {
                        ErrorPercent = (float)oldCheck.Error / 100f,
                        WarningPercent = (float)oldCheck.Warning / 100f
                    }
                    : new PerformanceCheckConfiguration()
                    {
                        ErrorPercent = 0.9f,
                        WarningPercent = 0.8f
                    }
                    
                };

                // For example, a memory record with Error 95 and Warning 85 gives memory limits of
                // 0.95 and 0.85 and processor limits of 0.9 and 0.8. A ServiceType that is neither
                // memory nor processor gets the defaults for both. The minimum interval is 15
                // minutes.
                MonCheckDTO check = new MonCheckDTO()
                {
                    CheckType = MonCheckType.CheckTypePerformance,
                    Interval = ConvertInterval(oldConfig.IntervalInMinutes.GetValueOrDefault(), MonCheckInterval.Intervall15Minuten),
                    Name = LocalizedStrings.MonPerformanceCheckEditViewModel_PerformanceCheck + "\u0084",
                    CheckInput = JsonConvert.SerializeObject(input)
                };

                convertedChecks.Add((oldConfig.DeviceId, new MonCheck(check)));
            }

            return convertedChecks;
        }

        /// <summary>
        /// Converts old ping checks and carries over only the IP address or computer name as the
        /// target. The minimum interval is 5 minutes.
        /// </summary>
        private async Task<List<(int deviceId, MonCheck check)>> GetAllPingChecks(IList<AssetManagementCheckConfigurationDTO> configurations)
        {
            var convertedChecks = new List<(int deviceId, MonCheck check)>();
            var allOldChecks = await _checkService.GetAllAssetManagementPingCheck();

            foreach (var oldConfig in configurations.Where(x => x.CheckType == (byte)OldCheckType.CheckTypePing).ToList())
            {
                var oldCheck = allOldChecks.Data.FirstOrDefault(x => x.I3D == oldConfig.CheckID);
                if (oldCheck == null)
                    continue;

                PingCheckInput input = new PingCheckInput()
                {
                    Target = oldCheck.IPOrComputerName
                };

                MonCheckDTO check = new MonCheckDTO()
                {
                    CheckType = MonCheckType.CheckTypePingAddress,
                    Interval = ConvertInterval(oldConfig.IntervalInMinutes.GetValueOrDefault(), MonCheckInterval.Intervall5Minuten),
                    Name = LocalizedStrings.MonPingCheckEditViewModel_PingCheck + "\u0084",
                    CheckInput = JsonConvert.SerializeObject(input)
                };

                convertedChecks.Add((oldConfig.DeviceId, new MonCheck(check)));
            }

            return convertedChecks;
        }

        /// <summary>
        /// Converts old PowerShell checks. It copies the script text as it is and uses the old
        /// check name, not a resource text, as the display name. The minimum interval is 5 minutes.
        /// </summary>
        private async Task<List<(int deviceId, MonCheck check)>> GetAllPowerShellChecks(IList<AssetManagementCheckConfigurationDTO> configurations)
        {
            var convertedChecks = new List<(int deviceId, MonCheck check)>();
            var allOldChecks = await _checkService.GetAllAssetManagementPowerShellCheck();

            foreach (var oldConfig in configurations.Where(x => x.CheckType == (byte)OldCheckType.CheckTypePowerShellScript).ToList())
            {
                var oldCheck = allOldChecks.Data.FirstOrDefault(x => x.I3D == oldConfig.CheckID);
                if (oldCheck == null)
                    continue;

                // Exit code meanings are fixed for every converted script and are not taken from
                // the old check.
                PowershellCheckInput input = new PowershellCheckInput()
                {
                    ExitCodeError = 2,
                    ExitCodeWarning = 3,
                    ExitCodeSuccess = 1, 
                    Script = oldCheck.PowerShellScript
                };

                MonCheckDTO check = new MonCheckDTO()
                {
                    CheckType = MonCheckType.CheckTypePowerShellScript,
                    Interval = ConvertInterval(oldConfig.IntervalInMinutes.GetValueOrDefault(), MonCheckInterval.Intervall5Minuten),
                    Name = oldCheck.PowerShellCheckName + "\u0084",
                    CheckInput = JsonConvert.SerializeObject(input)
                };

                convertedChecks.Add((oldConfig.DeviceId, new MonCheck(check)));
            }

            return convertedChecks;
        }

        /// <summary>
        /// Converts old SMART checks with a 30-minute minimum interval. The old record is used only
        /// to confirm that the configuration has a match.
        /// </summary>
        private async Task<List<(int deviceId, MonCheck check)>> GetAllSmartChecks(IList<AssetManagementCheckConfigurationDTO> configurations)
        {
            var convertedChecks = new List<(int deviceId, MonCheck check)>();
            var allOldChecks = await _checkService.GetAllAssetManagementSmartChecks();

            foreach (var oldConfig in configurations.Where(x => x.CheckType == (byte)OldCheckType.CheckTypeSMART).ToList())
            {
                var oldCheck = allOldChecks.Data.FirstOrDefault(x => x.I3D == oldConfig.CheckID);
                if (oldCheck == null)
                    continue;

                // The new SMART input is created with its defaults. No settings are carried over
                // from the old check.
                SmartCheckInput input = new SmartCheckInput();

                MonCheckDTO check = new MonCheckDTO()
                {
                    CheckType = MonCheckType.CheckTypeHardDiskSmart,
                    Interval = ConvertInterval(oldConfig.IntervalInMinutes.GetValueOrDefault(), MonCheckInterval.Intervall30Minuten),
                    Name = LocalizedStrings.SmartCheck + "\u0084",
                    CheckInput = JsonConvert.SerializeObject(input)
                };

                convertedChecks.Add((oldConfig.DeviceId, new MonCheck(check)));
            }

            return convertedChecks;
        }

        /// <summary>
        /// Converts old SSL certificate checks with a 60-minute minimum interval. The old
        /// certificate name becomes the URL, and Error and Warning become the remaining-day
        /// thresholds.
        /// </summary>
        private async Task<List<(int deviceId, MonCheck check)>> GetAllSslChecks(IList<AssetManagementCheckConfigurationDTO> configurations)
        {
            var convertedChecks = new List<(int deviceId, MonCheck check)>();
            var allOldChecks = await _checkService.GetAllAssetManagementSslCertificateCheck();

            foreach (var oldConfig in configurations.Where(x => x.CheckType == (byte)OldCheckType.CheckTypeSSL).ToList())
            {
                var oldCheck = allOldChecks.Data.FirstOrDefault(x => x.I3D == oldConfig.CheckID);
                if (oldCheck == null)
                    continue;

                SslCheckInput input = new SslCheckInput()
                {
                    Url = oldCheck.CertificateName, 
                    RemainingDaysError = oldCheck.Error, 
                    RemainingDaysWarning = oldCheck.Warning
                };

                MonCheckDTO check = new MonCheckDTO()
                {
                    CheckType = MonCheckType.CheckTypeSSLCertificate,
                    Interval = ConvertInterval(oldConfig.IntervalInMinutes.GetValueOrDefault(), MonCheckInterval.Intervall60Minuten),
                    Name = LocalizedStrings.MonSslCheckEditViewModel_SSLCheck + "\u0084",
                    CheckInput = JsonConvert.SerializeObject(input)
                };

                convertedChecks.Add((oldConfig.DeviceId, new MonCheck(check)));
            }

            return convertedChecks;
        }

        /// <summary>
        /// Converts old service contract configurations into vendor warranty checks with a
        /// 60-minute minimum interval. As with SMART, the old record only confirms that a match
        /// exists.
        /// </summary>
        private async Task<List<(int deviceId, MonCheck check)>> GetAllVendorChecks(IList<AssetManagementCheckConfigurationDTO> configurations)
        {
            var convertedChecks = new List<(int deviceId, MonCheck check)>();
            var allOldChecks = await _checkService.GetAllAssetManagementVendorWarrantyCheck();

            foreach (var oldConfig in configurations.Where(x => x.CheckType == (byte)OldCheckType.CheckTypeServiceContract).ToList())
            {
                var oldCheck = allOldChecks.Data.FirstOrDefault(x => x.I3D == oldConfig.CheckID);
                if (oldCheck == null)
                    continue;

                // Warranty thresholds are fixed at 10 and 20 days for every device.
                VendorWarrantyCheckInput input = new VendorWarrantyCheckInput()
                {
                    RemainingDaysError = 10, 
                    RemainingDaysWarning = 20
                };

                MonCheckDTO check = new MonCheckDTO()
                {
                    CheckType = MonCheckType.CheckTypeVendorWarranty,
                    Interval = ConvertInterval(oldConfig.IntervalInMinutes.GetValueOrDefault(), MonCheckInterval.Intervall60Minuten),
                    Name = LocalizedStrings.MonVendorWarrantyCheckEditViewModel_GarantieCheck + "\u0084",
                    CheckInput = JsonConvert.SerializeObject(input)
                };

                convertedChecks.Add((oldConfig.DeviceId, new MonCheck(check)));
            }

            return convertedChecks;
        }

        /// <summary>
        /// Converts old Windows service configurations into one services check per device. A
        /// self-healing input is attached that lists the same services as the check input.
        /// </summary>
        private async Task<List<(int deviceId, MonCheck check)>> GetAllWindowsServiceChecks(IList<AssetManagementCheckConfigurationDTO> configurations)
        {
            var convertedChecks = new List<(int deviceId, MonCheck check)>();
            var allOldChecks = await _checkService.GetAllAssetManagementWindowsServiceCheck();

            // Service checks are grouped per device, so each device gets one combined services
            // check instead of one check per old configuration.
            var grouped = configurations.Where(x => x.CheckType == (byte)OldCheckType.CheckTypeService).GroupBy(config => config.DeviceId).ToList();

            foreach (var grouping in grouped)
            {
                WindowsServiceCheckInput input = new WindowsServiceCheckInput()
                {
                    WindowsServiceNames = new List<string>()
                };

                WindowsServiceSelfHealingInput selfHealingInput = new WindowsServiceSelfHealingInput()
                {
                    WindowsServiceNames = new List<string>()
                };

                foreach (var config in grouping)
                {
                    // Configurations without a matching old service record are skipped, but the
                    // rest of the group is still converted.
                    var oldCheck = allOldChecks.Data.FirstOrDefault(x => x.I3D == config.CheckID);
                    if (oldCheck == null)
                        continue;

                    // Names go into both lists in the same order and are not deduplicated. Two
                    // configurations naming the same service list it twice.
                    input.WindowsServiceNames.Add(oldCheck.NameOfServices);
                    selfHealingInput.WindowsServiceNames.Add(oldCheck.NameOfServices);

                    // Self-healing restart is turned on for the whole group if any single service
                    // in it had auto-restart enabled.
                    if (oldCheck.IsAutoRestart)
                    {
                        selfHealingInput.RestartService = true;
                    }
                }
                
                // A device whose configurations matched no old records produces no check at all,
                // rather than an empty one.
                if (!input.WindowsServiceNames.Any())
                    continue;
                

                // The interval comes from the first configuration of the group, even if that
                // configuration had no matching record. Intervals of 5 and 120 in that order give
                // 5 minutes, because GroupBy keeps the source order.
                MonCheckDTO check = new MonCheckDTO()
                {
                    CheckType = MonCheckType.CheckTypeWindowsServices,
                    Interval = ConvertInterval(grouping.First().IntervalInMinutes.GetValueOrDefault(), MonCheckInterval.Intervall5Minuten),
                    Name = LocalizedStrings.MonWindowsServiceEditViewModel_DienstCheckGroup,
                    CheckInput = JsonConvert.SerializeObject(input),
                    SelfHealingInput = JsonConvert.SerializeObject(selfHealingInput)
                };

                // grouping.Key is the DeviceId that all configurations in the group share.
                convertedChecks.Add((grouping.Key, new MonCheck(check)));
            }

            return convertedChecks;
        }

        /// <summary>
        /// Converts old SNMP records without using the active configurations. Every result uses
        /// SNMP version 1, the default port from resources and a fixed 15-minute interval that does
        /// not go through ConvertInterval.
        /// </summary>
        private async Task<List<(int deviceId, MonCheck check)>> GetAllSNMPChecks()
        {
            var convertedChecks = new List<(int deviceId, MonCheck check)>();
            // The converter takes every old SNMP record returned. Nothing here filters them by
            // device.
            var allOldChecks = await _checkService.GetMonOldSnmpCheckDTOs();

            // Old SNMP records are grouped by IP address, so each address gets one check
            // containing all of its OID requests.
            foreach (var checksOnIpAddress in allOldChecks.Data.GroupBy(check => check.CheckIpAddress))
            {
                SNMPCheckInput checkInput = new SNMPCheckInput()
                {
                    IpAddress = checksOnIpAddress.Key,
                    Port = LocalizedStrings.MonSNMPCheckViewModel_DefaultPort, 
                    SnmpVersion = SNMPVersion.V1,
                    OidRequests = new List<SNMPCheckOidRequest>()
                };

                // Each old record becomes one OID request. The old operator value is lowered by
                // one, so an old 1 becomes the enum value 0. Function OIDs and return values start
                // as empty lists.
                checksOnIpAddress.ForEach(oid => checkInput.OidRequests.Add(new SNMPCheckOidRequest()
                {
                    CommunityString = oid.CommunityString,
                    Settings = new MonSNMPOidSettingDTO()
                    {
                        FileName = oid.FileName,
                        Operator = (MonSNMPCheckOperatorKind)(oid.Operator - 1),
                        Oid = oid.Oid,
                        FunctionOidList = new List<MonSNMPOidSettingDTO>(),
                        ReturnValues = new List<MonSNMPOidSettingReturnValueDTO>(),
                        OkValue = oid.OkValue,
                        WarningValue = oid.WarningValue,
                        ErrorValue = oid.ErrorValue
                    }
                }));

                // The name is the first record's CheckName, or the localized title when that name
                // is null, empty or whitespace.
                MonCheckDTO check = new MonCheckDTO()
                {
                    CheckType = MonCheckType.CheckTypeSNMP,
                    Interval = MonCheckInterval.Intervall15Minuten, 
                    Name = (string.IsNullOrWhiteSpace(checksOnIpAddress.First().CheckName) ? LocalizedStrings.MonSNMPCheckViewModel_Title : checksOnIpAddress.First().CheckName) + "\u0084", 
                    CheckInput = JsonConvert.SerializeObject(checkInput)
                };
              
                // The device is taken from the first record of the address group. Records at the
                // same IP that belong to other devices end up under that device.
                convertedChecks.Add((checksOnIpAddress.First().DeviceI3D, new MonCheck(check)));
            }

            return convertedChecks;
        }

        /// <summary>
        /// Converts old file size checks into directory size checks. One check is created per path
        /// of each matched old record, with a 60-minute minimum interval.
        /// </summary>
        private async Task<List<(int deviceId, MonCheck check)>> GetAllFileSizeChecks(IList<AssetManagementCheckConfigurationDTO> configurations)
        {
            var convertedChecks = new List<(int deviceId, MonCheck check)>();
            var oldChecks = await _checkService.GetAllAssetManagementFileSizeChecks();
            // All paths are loaded once with an empty filter and matched to their check in memory.
            var oldPaths = await _checkService.GetAllAssetManagementFileSizeCheckPaths(new AssetManagementFileSizeCheckPathRequestDTO()
            {
                Filter = new AssetManagementFileSizeCheckPathFilter()
            });

            // The path list is shared across all configurations. Two configurations pointing at
            // the same old check each produce their own copies of its path checks.
            foreach (var oldConfig in configurations.Where(x => x.CheckType == (byte)OldCheckType.CheckTypeFileSize).ToList())
            {
                var oldCheck = oldChecks.Data.FirstOrDefault(x => x.I3D == oldConfig.CheckID);
                if (oldCheck == null)
                    continue;

                // One new check is created for every path of the old check. An old check with no
                // paths produces nothing.
                foreach (var oldPath in oldPaths.Data.Result.Where(x => x.FileSizeCheckI3D == oldCheck.I3D).ToList())
                {
                    // Error and Warning are converted with the old check's Criteria unit, so MB
                    // with an Error of 500 gives 524288000 bytes. IsInclude true selects
                    // Increasing mode, and false selects Decreasing.
                    FileSizeCheckInput input = new FileSizeCheckInput()
                    {
                        Path = oldPath.FilePath,
                        BytesError = FileSizeCriteriaToBytes(oldCheck.Criteria, oldCheck.Error),
                        BytesWarning = FileSizeCriteriaToBytes(oldCheck.Criteria, oldCheck.Warning),
                        CheckMode = oldPath.IsInclude ? RMM.Checks.Shared.Entities.FileSizeCheck.FileSizeCheckMode.Increasing : RMM.Checks.Shared.Entities.FileSizeCheck.FileSizeCheckMode.Decreasing
                    };

                    // All path checks of one old check share the same name, the old FileName plus
                    // the suffix, so the name alone does not tell them apart.
                    MonCheckDTO check = new MonCheckDTO()
                    {
                        CheckType = MonCheckType.CheckTypeDirectorySize,
                        Interval = ConvertInterval(oldConfig.IntervalInMinutes.GetValueOrDefault(), MonCheckInterval.Intervall60Minuten),
                        Name = oldCheck.FileName + "\u0084",
                        CheckInput = JsonConvert.SerializeObject(input)
                    };

                    convertedChecks.Add((oldConfig.DeviceId, new MonCheck(check)));
                }                
            }

            return convertedChecks;
        }

        /// <summary>
        /// Converts a size with a unit into bytes. The unit is compared with resource key names,
        /// not with localized display text. An unknown unit is treated as bytes.
        /// </summary>
        private long FileSizeCriteriaToBytes(string criteria, double value)
        {
            // A string switch uses ordinal, case-sensitive equality, so "mb" does not match the MB
            // case and is treated as bytes. A null criteria also falls to the default case.
            switch (criteria)
            {
                case nameof(Resources.LocalizedStrings.B):
                    return (long)value;
                case nameof(Resources.LocalizedStrings.KB):
                    // The cast to long happens before the multiplication, so the fraction is
                    // dropped first. For example, 1.5 KB gives 1024, not 1536.
                    return (long)value * 1024;
                case nameof(Resources.LocalizedStrings.MB):
                    return (long)value * 1024 * 1024;
                case nameof(Resources.LocalizedStrings.GB):
                    // The multiplication is done in long, so 3 GB gives 3221225472 without passing
                    // through int.
                    return (long)value * 1024 * 1024 * 1024;
                default:
                    return (long)value;
            }
        }
    }
}
