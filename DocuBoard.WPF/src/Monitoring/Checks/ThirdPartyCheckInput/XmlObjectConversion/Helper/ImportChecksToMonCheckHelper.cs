/*
 * Turns third-party monitoring checks, read from imported agent configuration, into MonCheckDTO
 * records whose CheckInput holds a JSON-serialized RMM check-input object. The constructor fixes
 * one interval for the 24/7 checks and another for the DSC checks. Initialize loads the device's
 * memory modules and must finish before Import247PerformanceChecks, which needs their summed
 * capacity. Each public Import method takes one imported check model, casts its Check to the
 * matching config type and passes it to a private Create method that builds the input object.
 * Those methods map thresholds, units and flag strings to numbers; file-size and event-log imports
 * can yield several DTOs from one check.
 */
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using Caliburn.Micro;
using Bradefen.Interfaces.RMMMonitoring;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.Model;
using DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.AgentConfig;
using DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.Config247;
using DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.DscConfig;
using Newtonsoft.Json;
using RMM.Checks.Shared.Entities.Antivirus;
using RMM.Checks.Shared.Entities.EventlogCheck;
using RMM.Checks.Shared.Entities.FileSizeCheck;
using RMM.Checks.Shared.Entities.HardDriveCheck;
using RMM.Checks.Shared.Entities.HttpCheck;
using RMM.Checks.Shared.Entities.LoginFailedCheck;
using RMM.Checks.Shared.Entities.PerformanceCheck;
using RMM.Checks.Shared.Entities.PingCheck;
using RMM.Checks.Shared.Entities.PowershellCheck;
using RMM.Checks.Shared.Entities.WindowsServiceCheck;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using DalInterface = DocuBoard.Contracts.Bradefen.IAssetManagementServerService;

namespace DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.Helper
{
    using PingCheck = DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.Config247.PingCheck;
    using WinServiceCheck = DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.Config247.WinServiceCheck;
    /// <summary>
    /// Holds the per-device state used by every import: the two intervals, the device key passed to
    /// Initialize and the memory total. The 24/7 and DSC branches have parallel methods that differ
    /// in the config types they cast to and the interval they assign.
    /// </summary>
    public class ImportChecksToMonCheckHelper
    {
        /// <summary>
        /// Applied to every DTO built from a 24/7 check; set once in the constructor from the agent
        /// config's interval string.
        /// </summary>
        private readonly MonCheckInterval _interval247;
        /// <summary>
        /// Applied to every DTO built from a DSC check; the constructor always sets it to Custom.
        /// </summary>
        private readonly MonCheckInterval _intervalDSC;

        /// <summary>
        /// Shows the error dialog when a single-check import fails; resolved from the IoC container
        /// in the constructor.
        /// </summary>
        private readonly Zenvirix.MVVM.Util.Interfaces.IMessageManager _messageManager;
        
        /// <summary>
        /// Device key passed to the asset-management service in Initialize to fetch that device's
        /// memory modules.
        /// </summary>
        private readonly int _deviceI3D;

        /// <summary>
        /// Running sum of the device's memory-module capacities, filled by Initialize and read only
        /// by the memory branch of Import247PerformanceChecks. It stays 0 until Initialize runs. It
        /// is never reset, so a second Initialize call adds every capacity again.
        /// </summary>
        private float _memoryCapacity = 0;

        public ImportChecksToMonCheckHelper(AgentConfiguration agentConfig, int deviceI3D)
        {
            _messageManager = IoC.Get<Zenvirix.MVVM.Util.Interfaces.IMessageManager>();
            _deviceI3D = deviceI3D;

            // Only the exact strings "300", "900", "3600" and "86400" map to their own intervals.
            // Any other value, such as "600" or "", falls back to 15 minutes.
            _interval247 = agentConfig._247.Interval switch
            {
                "300" => MonCheckInterval.Minutes_5,
                "900" => MonCheckInterval.Minutes_15,
                "3600" => MonCheckInterval.Hours_1,
                "86400" => MonCheckInterval.Hours_24,
                _ => MonCheckInterval.Minutes_15
            };

            _intervalDSC = MonCheckInterval.Custom;
        }

        /// <summary>
        /// Must be awaited before Import247PerformanceChecks, because the memory threshold there is
        /// divided by _memoryCapacity. Awaiting the service call inside the loop's setup means the
        /// sum is complete once the task finishes.
        /// </summary>
        public async Task Initialize()
        {
            var assetManagementMemory = await IoC.Get<DalInterface>().GetAllAssetManagementMemory(_deviceI3D);

            foreach (var assetManagementMemoryDTO in assetManagementMemory.Data)
            {
                // Capacity strings are parsed with the invariant number format, so "8192.5" reads
                // the same under any UI culture. A non-numeric capacity throws a FormatException
                // and ends the import.
                _memoryCapacity += float.Parse(assetManagementMemoryDTO.Capacity, CultureInfo.InvariantCulture.NumberFormat);
            }
        }
        #region 24/7

        /// <summary>
        /// Builds one DTO for a 24/7 hard-drive, ping, HTTP, Windows-service or PowerShell check,
        /// using the shared 24/7 interval and the model's name and type. The model's Check must be
        /// the config type that matches CheckType, because the as-cast passes null to the Create
        /// method otherwise. Any other CheckType returns null and shows no message. File-size,
        /// event-log and performance checks are handled by their own list-building methods below.
        /// </summary>
        public MonCheckDTO Import247Check(ThirdPartyImportCheckModel thirdPartyImportCheckModel)
        {
            MonCheckDTO monCheckDTO = new()
            {
                CheckType = thirdPartyImportCheckModel.CheckType,
                Interval = _interval247,
                Name = thirdPartyImportCheckModel.CheckName,
                IsTemplate = false,
            };

            // The branch is chosen by the CheckType already copied from the model. It is never
            // inferred from the runtime type of Check.
            switch (monCheckDTO.CheckType)
            {
                case MonCheckType.HardDriveCheck:
                    // CreateHardDriveCheckInput returns null for an unknown SpaceUnits value, and
                    // that null is serialized as the input.
                    var hardDriveCheckInput = CreateHardDriveCheckInput(thirdPartyImportCheckModel.Check as DriveSpaceCheck);
                    monCheckDTO.CheckInput = JsonConvert.SerializeObject(hardDriveCheckInput);


                    if (monCheckDTO.CheckInput is null)
                    {
                        _messageManager.ShowError("Datei konnte nicht importiert werden", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                        return null;
                    }

                    return monCheckDTO;

                case MonCheckType.PingCheck:
                    var PingCheckInput = CreatePingCheckInput(thirdPartyImportCheckModel.Check as PingCheck);
                    monCheckDTO.CheckInput = JsonConvert.SerializeObject(PingCheckInput);


                    if (monCheckDTO.CheckInput is null)
                    {
                        _messageManager.ShowError("Datei konnte nicht importiert werden", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                        return null;
                    }

                    return monCheckDTO;
                case MonCheckType.HttpCheck:
                    // The WebPageCheck overload of CreatePingCheckInput is picked by the
                    // argument's static type and returns an HttpCheckInput, not a ping input.
                    var httpCheckInput = CreatePingCheckInput(thirdPartyImportCheckModel.Check as WebPageCheck);
                    monCheckDTO.CheckInput = JsonConvert.SerializeObject(httpCheckInput);


                    if (monCheckDTO.CheckInput is null)
                    {
                        _messageManager.ShowError("Datei konnte nicht importiert werden", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                        return null;
                    }

                    return monCheckDTO;
                case MonCheckType.WindowsServiceCheck:
                    // Produces a service check that lists exactly one service, the imported
                    // ServiceKeyName.
                    var windowsServiceCheckInput = CreateWindowsServiceCheckInput(thirdPartyImportCheckModel.Check as WinServiceCheck);
                    monCheckDTO.CheckInput = JsonConvert.SerializeObject(windowsServiceCheckInput);


                    if (monCheckDTO.CheckInput is null)
                    {
                        _messageManager.ShowError("Datei konnte nicht importiert werden", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                        return null;
                    }

                    return monCheckDTO;

                //PowershellScriptCheck
                case MonCheckType.PowershellScriptCheck:
                    // Uses the Config247.ScriptCheck parser; the DSC branch has its own copy for
                    // DscConfig.ScriptCheck.
                    var powershellCheckInput = CreatePowershellCheckInput(thirdPartyImportCheckModel.Check as Config247.ScriptCheck);
                    monCheckDTO.CheckInput = JsonConvert.SerializeObject(powershellCheckInput);


                    if (monCheckDTO.CheckInput is null)
                    {
                        _messageManager.ShowError("Datei konnte nicht importiert werden", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                        return null;
                    }

                    return monCheckDTO;

                // Unhandled types return null with no dialog, unlike the failure branches above,
                // so callers must handle null themselves.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Expands one 24/7 file-size check into one DTO per file or folder entry in its Include
        /// string. Every DTO shares the check's name, interval and size thresholds. The list is
        /// empty when Include holds no complete entry.
        /// </summary>
        public List<MonCheckDTO> Import247FileSizeChecks(ThirdPartyImportCheckModel thirdPartyImportCheckModel)
        {

            List<MonCheckDTO> resultList = new();

            var fileSizeCheck = thirdPartyImportCheckModel.Check as Config247.FileSizeCheck;

            // Include is a flat '|'-separated list read in triples of mode, path and file name.
            // For example, "0|C:\Logs\|app.log|1|D:\Data|x" holds one file entry and one folder
            // entry.
            List<string> includes = fileSizeCheck.Include.Split('|').ToList();

            // i points at the third item of each triple, so i-2 is the mode and i-1 the path. A
            // trailing triple with fewer than three items is skipped because i would pass Count.
            for (int i = 2; i < includes.Count; i += 3)
            {

                // Mode "0" is a single file. The path and file name are concatenated with no
                // separator added, so the path must already end with one, as in "C:\Logs\" +
                // "app.log".
                if (includes[i - 2].Equals("0"))
                {
                    FileSizeCheckMode checkMode = FileSizeCheckMode.File;
                    string path = includes[i - 1];
                    string file = includes[i];

                    var checkDTO = new MonCheckDTO
                    {
                        CheckType = MonCheckType.FileSizeCheck,
                        IsTemplate = false,
                        Interval = _interval247,
                        Name = thirdPartyImportCheckModel.CheckName
                    };
                    checkDTO.CheckInput = JsonConvert.SerializeObject(CreateFileSizeCheckInput(checkMode, path, file, fileSizeCheck));

                    if (!string.IsNullOrWhiteSpace(checkDTO.CheckInput))
                    {
                        resultList.Add(checkDTO);
                    }
                }

                // Mode "1" is a folder; the file part is read but dropped by
                // CreateFileSizeCheckInput. Any mode other than "0" or "1" produces no DTO for
                // that triple.
                if (includes[i - 2].Equals("1"))
                {
                    FileSizeCheckMode checkMode = FileSizeCheckMode.Folder;
                    string path = includes[i - 1];
                    string file = includes[i];

                    var checkDTO = new MonCheckDTO
                    {
                        CheckType = MonCheckType.FileSizeCheck,
                        IsTemplate = false,
                        Interval = _interval247,
                        Name = thirdPartyImportCheckModel.CheckName
                    };
                    checkDTO.CheckInput = JsonConvert.SerializeObject(CreateFileSizeCheckInput(checkMode, path, file, fileSizeCheck));

                    if (!string.IsNullOrWhiteSpace(checkDTO.CheckInput))
                    {
                        resultList.Add(checkDTO);
                    }
                }

            }

            return resultList;
        }

        /// <summary>
        /// Builds event-log DTOs from one 24/7 event-log check: one per event ID, or one per ID and
        /// per matched entry type. For example, IDS "4625,4740" with Flags "32515" gives 2 IDs × 2
        /// entry types = 4 DTOs.
        /// </summary>
        public List<MonCheckDTO> Import247EventlogChecks(ThirdPartyImportCheckModel thirdPartyImportCheckModel)
        {
            var resultList = new List<MonCheckDTO>();

            var eventLogCheck = thirdPartyImportCheckModel.Check as Config247.EventLogCheck;
            // IDs are comma-separated and converted with Convert.ToInt32, which tolerates
            // surrounding spaces such as "4625, 4740". An empty item such as a trailing comma
            // throws a FormatException.
            var ids = eventLogCheck.IDS.Split(',').ToList();

            foreach (var id in ids)
            {
                // Flags is parsed on every pass, but it does not depend on the ID, so every ID
                // gets the same result. For example, "32515" - 32512 = 3.
                var importendEntryTypeValue = (int.Parse(eventLogCheck.Flags) - 32512);
                // A remainder of 0 or above 31 yields a single check per ID with no entry-type
                // filter. For example, "32512" gives 0 and "32600" gives 88.
                if (importendEntryTypeValue > 31 || importendEntryTypeValue == 0)
                {
                    MonCheckDTO checkDTO = new MonCheckDTO
                    {
                        CheckType = MonCheckType.EventlogCheck,
                        Interval = _interval247,
                        IsTemplate = false,
                        Name = thirdPartyImportCheckModel.CheckName,
                    };
                    // Only the first '|'-separated log name is used. With Log
                    // "System|Application", only "System" is monitored.
                    var logNames = eventLogCheck.Log.Split('|').ToList();
                    var log = logNames[0];
                    checkDTO.CheckInput = JsonConvert.SerializeObject(CreateEventlogCheckInput(Convert.ToInt32(id), log, eventLogCheck, null));

                    resultList.Add(checkDTO);
                }
                else
                {
                    // Lists every defined EventLogEntryType value: Error 1, Warning 2, Information
                    // 4, SuccessAudit 8, FailureAudit 16.
                    var allEntryTypes = ((EventLogEntryType[])Enum.GetValues(typeof(EventLogEntryType))).ToList();

                    // Keeps each type whose bit is set in the remainder. With 3, Error (1) and
                    // Warning (2) pass. With 20, Information (4) and FailureAudit (16) pass. A
                    // negative remainder from Flags below 32512 also lands here.
                    var entryTypes = allEntryTypes.Where(entryType => (importendEntryTypeValue & (int)entryType) == (int)entryType).ToList();

                    foreach (var entryType in entryTypes)
                    {
                        MonCheckDTO checkDTO = new MonCheckDTO
                        {
                            CheckType = MonCheckType.EventlogCheck,
                            Interval = _interval247,
                            IsTemplate = false,
                            Name = thirdPartyImportCheckModel.CheckName,
                        };
                        var logNames = eventLogCheck.Log.Split('|').ToList();
                        var log = logNames[0];
                        checkDTO.CheckInput = JsonConvert.SerializeObject(CreateEventlogCheckInput(Convert.ToInt32(id), log, eventLogCheck, entryType));

                        resultList.Add(checkDTO);
                    }
                }
            }

            return resultList;
        }

        #region CreateCheckInputs
        /// <summary>
        /// Maps SpaceUnits to a limit kind. "0" keeps FreeSpace as a fixed value with warning
        /// +5000. "2" scales by 10^6 with warning +5,000,000, and "3" scales by 10^9 with warning
        /// +5,000,000,000. "1" is a fraction with warning +0.05. For example, FreeSpace "10" with
        /// units "2" gives error 10,000,000 and warning 15,000,000. With units "1", "10" gives
        /// error 0.10 and warning 0.15.
        /// </summary>
        private HardDriveCheckInput CreateHardDriveCheckInput(DriveSpaceCheck driveSpaceCheck)
        {
            HardDriveCheckInput hardDriveCheckInput = new HardDriveCheckInput();
            // Keeps only the first character, so "C:" becomes "C". An empty DriveLetter makes
            // First() throw.
            hardDriveCheckInput.HardDriveLetter = driveSpaceCheck.DriveLetter.First().ToString();
            hardDriveCheckInput.ErrorLimit = new HardDriveLimitConfiguration();
            hardDriveCheckInput.WarningLimit = new HardDriveLimitConfiguration();
            switch (driveSpaceCheck.SpaceUnits)
            {
                case "0":
                    hardDriveCheckInput.ErrorLimit.LimitIsFixed = true;
                    // Convert.ToDecimal parses with the current culture, so a decimal separator in
                    // FreeSpace is read according to the running machine's settings.
                    hardDriveCheckInput.ErrorLimit.Limit = Convert.ToDecimal(driveSpaceCheck.FreeSpace);
                    hardDriveCheckInput.WarningLimit.LimitIsFixed = true;
                    hardDriveCheckInput.WarningLimit.Limit = Convert.ToDecimal(driveSpaceCheck.FreeSpace) + 5000;
                    return hardDriveCheckInput;
                
                case "2":
                    hardDriveCheckInput.ErrorLimit.LimitIsFixed = true;
                    hardDriveCheckInput.ErrorLimit.Limit = Convert.ToDecimal(driveSpaceCheck.FreeSpace) * 1000 * 1000;
                    hardDriveCheckInput.WarningLimit.LimitIsFixed = true;
                    hardDriveCheckInput.WarningLimit.Limit = hardDriveCheckInput.ErrorLimit.Limit + 5000000;
                    return hardDriveCheckInput;
                
                case "3":
                    hardDriveCheckInput.ErrorLimit.LimitIsFixed = true;
                    hardDriveCheckInput.ErrorLimit.Limit = Convert.ToDecimal(driveSpaceCheck.FreeSpace) * 1000 * 1000 * 1000;
                    hardDriveCheckInput.WarningLimit.LimitIsFixed = true;
                    hardDriveCheckInput.WarningLimit.Limit = hardDriveCheckInput.ErrorLimit.Limit + 5000000000;
                    return hardDriveCheckInput;

                case "1":
                    hardDriveCheckInput.ErrorLimit.LimitIsFixed = false;
                    hardDriveCheckInput.ErrorLimit.Limit = Convert.ToDecimal(driveSpaceCheck.FreeSpace) / 100.0m;
                    hardDriveCheckInput.WarningLimit.LimitIsFixed = false;
                    hardDriveCheckInput.WarningLimit.Limit = hardDriveCheckInput.ErrorLimit.Limit + 0.05m;
                    return hardDriveCheckInput;
                // Any other SpaceUnits value returns null instead of an input with default limits.
                default: return null;
            }
        }
        #endregion
        #region Perfomance

        /// <summary>
        /// Merges every PerfCounterCheck in the device model into a single DTO named "Performance"
        /// that carries both processor and memory settings. Initialize must have run first so the
        /// memory branch has a capacity to divide by. If several counters share a Type, the last
        /// one wins because each overwrites the same configuration.
        /// </summary>
        public MonCheckDTO Import247PerformanceChecks(ThirdPartyImportDeviceModel deviceModel)
        {
            //Memory threshold 1   => ErrorWert
            //Processor threshold 1=> ErrorWert

            #region Processor and Memory
            PerformanceCheckInput performanceCheckInput = new PerformanceCheckInput
            {
                ProcessorCheckConfiguration = new PerformanceCheckConfiguration(),
                MemoryCheckConfiguration = new PerformanceCheckConfiguration()
            };

            MonCheckDTO checkDTO = new MonCheckDTO
            {
                CheckType = MonCheckType.PerformanceCheck,
                Interval = _interval247,
                IsTemplate = false,
                Name = "Performance"
            };

            // Only PerfCounterCheck items are considered, and all other imported checks of the
            // device are ignored. With none, the DTO still carries both configurations at their
            // default values.
            var configurationsForPerformance = deviceModel.ImportChecks.Where(x => x.Check is PerfCounterCheck).Select(x => x.Check).Cast<PerfCounterCheck>().ToList();

            foreach (var check in configurationsForPerformance)
            {
                switch (check.Type)
                {
                    case "0":
                        // Type "0" is the processor. Threshold1 is a percentage turned into a
                        // fraction, with warning 0.05 lower: "90" gives error 0.90 and warning
                        // 0.85.
                        performanceCheckInput.ProcessorCheckConfiguration.ErrorPercent = (float.Parse(check.Threshold1, CultureInfo.InvariantCulture.NumberFormat) / 100);
                        performanceCheckInput.ProcessorCheckConfiguration.WarningPercent = performanceCheckInput.ProcessorCheckConfiguration.ErrorPercent - 0.05f;
                        break;
                    case "1":
                        // Type "1" is memory. Threshold1 is taken as a share of the summed
                        // capacity and inverted: Threshold1 2048 of 8192 gives percentToAdd 25,
                        // error (100-25)/100 = 0.75 and warning 0.70. With a capacity of 0 the
                        // float division yields infinity, or NaN for a zero threshold, instead of
                        // throwing.
                        float percentToAdd = (float.Parse(check.Threshold1, CultureInfo.InvariantCulture.NumberFormat) / _memoryCapacity) * 100;
                        performanceCheckInput.MemoryCheckConfiguration.ErrorPercent = (100 - percentToAdd) / 100;
                        performanceCheckInput.MemoryCheckConfiguration.WarningPercent = performanceCheckInput.MemoryCheckConfiguration.ErrorPercent - 0.05f;
                        break;
                }
            }
            #endregion

            checkDTO.CheckInput = JsonConvert.SerializeObject(performanceCheckInput);
            return checkDTO;
        }
        #endregion
        #region 24/7
        /// <summary>
        /// Copies only the ping host; every other PingCheckInput property keeps its default.
        /// </summary>
        private PingCheckInput CreatePingCheckInput(PingCheck pingCheck)
        {
            PingCheckInput pingCheckInput = new PingCheckInput();
            pingCheckInput.Target = pingCheck.Pinghost;
            return pingCheckInput;
        }

        /// <summary>
        /// Copies the URL and fixes the timeout at 20 seconds, regardless of any value in the
        /// imported check.
        /// </summary>
        private HttpCheckInput CreatePingCheckInput(WebPageCheck webPageCheck)
        {
            HttpCheckInput httpCheckInput = new HttpCheckInput();
            httpCheckInput.Url = webPageCheck.Url;
            httpCheckInput.TimeoutSeconds = 20;
            return httpCheckInput;
        }

        private WindowsServiceCheckInput CreateWindowsServiceCheckInput(WinServiceCheck winServiceCheck)
        {
            WindowsServiceCheckInput windowsServiceCheckInput = new WindowsServiceCheckInput();
        #region WIndowsServiceConverson

            windowsServiceCheckInput.WindowsServiceNames = new List<string>();
            windowsServiceCheckInput.WindowsServiceNames.Add(winServiceCheck.ServiceKeyName);
        #endregion

            return windowsServiceCheckInput;
        }

        /// <summary>
        /// Builds a PowerShell input that references the stored script by MonScriptI3D. It uses
        /// exit codes 0 = success, 2 = warning and 1 = error. Parameters are parsed from the
        /// Arguments string and matched against the script's declared parameters; ReturnParameters
        /// start empty.
        /// </summary>
        private PowershellCheckInput CreatePowershellCheckInput(Config247.ScriptCheck scriptCheck) 
        {
            PowershellCheckInput powershellCheckInput = new PowershellCheckInput
            {
                Script = scriptCheck.Script.Script,
                ExitCodeSuccess = 0,
                ExitCodeWarning = 2,
                ExitCodeError = 1,
                Parameters = new(),
                ReturnParameters = new(),
                MonScriptI3D = scriptCheck.Script.I3D
            };
            // Finds name:value tokens, where the value is either a run of word characters or a
            // slash followed by 2 to 20 letters. The trailing + lets consecutive tokens join into
            // one match.
            var regex = new System.Text.RegularExpressions.Regex(@"(([\w]+:){1}([\w-_]+\s?|\/[A-Za-z]{2,20}))+");
            var matches = regex.Matches(scriptCheck.Arguments);
            foreach (System.Text.RegularExpressions.Match match in matches)
            {
                string[] splitParameter = match.Value.Split(':');
                // A declared parameter matches when its name without its first character equals
                // the token's name, ignoring case. For example, a stored "-Limit" matches the
                // token "limit:90".
                var matchingScriptParameter = scriptCheck.ScriptParameters.FirstOrDefault(x => x.ParameterName.Substring(1).Equals(splitParameter[0], StringComparison.InvariantCultureIgnoreCase));

                // Without a declared match, the token's own name is used as both display and
                // parameter name, with the default value type. The value is everything after the
                // first colon with double quotes removed, so "msg:\"ok\"" yields ok. ValueType is
                // cast between the two enums by underlying number.
                var inputParameter = new PowershellCheckInputParameter
                {
                    DisplayName = matchingScriptParameter?.DisplayName ?? splitParameter[0],
                    Value = match.Value.Substring(match.Value.IndexOf(':') + 1).Replace("\"", string.Empty),
                    ParameterName = matchingScriptParameter?.ParameterName ?? splitParameter[0],
                    ValueType = (PowershellCheckInputValueType)(matchingScriptParameter?.ValueType ?? default(Bradefen.Interfaces.DocuBoard.MonScripts.MonScriptParameterValueType))
                };

                powershellCheckInput.Parameters.Add(inputParameter);
            }

            return powershellCheckInput;
        }

        /// <summary>
        /// Sets the mode and path, then turns Threshold and Units into error and warning byte
        /// limits. Units "0" means bytes, "1" means ×1000, "2" means ×10^6 and "3" means ×10^9. The
        /// warning is 5000, 5000, 5,000,000 or 5,000,000,000 bytes lower, respectively. For
        /// example, Threshold "50" with units "2" gives error 50,000,000 and warning 45,000,000.
        /// </summary>
        private FileSizeCheckInput CreateFileSizeCheckInput(FileSizeCheckMode checkMode, string path, string file, Config247.FileSizeCheck check)
        {
            FileSizeCheckInput fileSizeCheckInput = new FileSizeCheckInput();

            fileSizeCheckInput.CheckMode = checkMode;

            // Folder mode ignores the file name entirely, while file mode appends it directly to
            // the path.
            if (fileSizeCheckInput.CheckMode == FileSizeCheckMode.Folder)
            {
                fileSizeCheckInput.Path = path;
            }
            else
            {
                fileSizeCheckInput.Path = path + file;
            }


            // Convert.ToInt64 accepts only whole-number text, so a threshold such as "1.5" throws
            // a FormatException.
            switch (check.Units)
            {
                case "0":
                    fileSizeCheckInput.BytesError = Convert.ToInt64(check.Threshold);
                    fileSizeCheckInput.BytesWarning = fileSizeCheckInput.BytesError - 5000;
                    break;
                case "1":
                    fileSizeCheckInput.BytesError = Convert.ToInt64(check.Threshold) * 1000;
                    fileSizeCheckInput.BytesWarning = fileSizeCheckInput.BytesError - 5000;
                    break;
                case "2":
                    fileSizeCheckInput.BytesError = Convert.ToInt64(check.Threshold) * 1000 * 1000;
                    fileSizeCheckInput.BytesWarning = fileSizeCheckInput.BytesError - 5000000;
                    break;
                case "3":
                    fileSizeCheckInput.BytesError = Convert.ToInt64(check.Threshold) * 1000 * 1000 * 1000;
                    fileSizeCheckInput.BytesWarning = fileSizeCheckInput.BytesError - 5000000000;
                    break;
                default:
                    fileSizeCheckInput.BytesError = 0;
                    fileSizeCheckInput.BytesWarning = 0;
                    break;
            }

            // Returns null when either limit is 0: an unknown Units value, a threshold of 0, or a
            // warning that lands exactly on 0. Threshold "5000" with units "0" gives error 5000
            // and warning 0, so it returns null. A small threshold such as "5" with units "0" is
            // still returned with a negative warning of -4995.
            if (fileSizeCheckInput.BytesWarning != 0 && fileSizeCheckInput.BytesError != 0)
            {
                return fileSizeCheckInput;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Copies the ID, log name and source. Contains is true exactly when the message text is
        /// non-blank. EntryType is set only when a type was passed, so a null call leaves the
        /// input's own default in place.
        /// </summary>
        private EventlogCheckInput CreateEventlogCheckInput(int id, string log, Config247.EventLogCheck check, EventLogEntryType? entryType)
        {
            EventlogCheckInput eventlogCheckInput = new EventlogCheckInput();

            eventlogCheckInput.EventId = id;
            eventlogCheckInput.LogName = log;
            eventlogCheckInput.Message = check.Contains;
            if (!string.IsNullOrWhiteSpace(eventlogCheckInput.Message))
            {
                eventlogCheckInput.Contains = true;
            }
            else
            {
                eventlogCheckInput.Contains = false;
            }

            eventlogCheckInput.Source = check.Source;

            if (entryType != null)
            {
                eventlogCheckInput.EntryType = entryType;
            }

            return eventlogCheckInput;
        }

        #endregion
        #endregion

        #region DSC
        #region DSC_Import

        /// <summary>
        /// DSC counterpart of Import247Check, covering antivirus, hard-drive, failed-login and
        /// PowerShell checks. Every DTO it builds gets the Custom interval. The model's Check must
        /// be the DscConfig type matching CheckType. Other types return null without a message.
        /// </summary>
        public MonCheckDTO ImportDscChecks(ThirdPartyImportCheckModel thirdPartyImportCheckModel)
        {
            MonCheckDTO monCheckDTO = new()
            {
                CheckType = thirdPartyImportCheckModel.CheckType,
                Interval = _intervalDSC,
                Name = thirdPartyImportCheckModel.CheckName,
                IsTemplate = false,
            };


            switch (monCheckDTO.CheckType)
            {
                case MonCheckType.AntivirusCheck: //AntivirusCheckInput
                    var avCheckInput = CreateAntivirusCheckInput(thirdPartyImportCheckModel.Check as AVUpdateCheck);
                    monCheckDTO.CheckInput = JsonConvert.SerializeObject(avCheckInput);
                    

                    if (monCheckDTO.CheckInput is null)
                    {
                        _messageManager.ShowError("Datei konnte nicht importiert werden", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                        return null;
                    }

                    return monCheckDTO;
                case MonCheckType.HardDriveCheck:
                    // Calls the DiskSpaceChange overload, which always produces a non-fixed limit
                    // taken straight from Threshold.
                    var hardDriveCheckInput = CreateHardDriveCheckInput(thirdPartyImportCheckModel.Check as DiskSpaceChange);
                    monCheckDTO.CheckInput = JsonConvert.SerializeObject(hardDriveCheckInput);
                    

                    if (monCheckDTO.CheckInput is null)
                    {
                        _messageManager.ShowError("Datei konnte nicht importiert werden", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                        return null;
                    }

                    return monCheckDTO;
                //FailedLoginCheck
                case MonCheckType.FailedLoginCheck:
                    // The failed-login input gets its warning count 5 below the imported error
                    // count.
                    var failedLoginCheckInput = CreateFailedLoginCheckCheckInput(thirdPartyImportCheckModel.Check as FailedLoginCheck);
                    monCheckDTO.CheckInput = JsonConvert.SerializeObject(failedLoginCheckInput);
                    

                    if (monCheckDTO.CheckInput is null)
                    {
                        _messageManager.ShowError("Datei konnte nicht importiert werden", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                        return null;
                    }

                    return monCheckDTO;

                //PowershellScriptCheck
                case MonCheckType.PowershellScriptCheck:
                    // Uses the DscConfig.ScriptCheck parser, which follows the same argument and
                    // exit-code rules as the 24/7 one.
                    var powershellCheckInput = CreateDSCPowershellCheckInput(thirdPartyImportCheckModel.Check as DscConfig.ScriptCheck);
                    monCheckDTO.CheckInput = JsonConvert.SerializeObject(powershellCheckInput);
                    

                    if (monCheckDTO.CheckInput is null)
                    {
                        _messageManager.ShowError("Datei konnte nicht importiert werden", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                        return null;
                    }

                    return monCheckDTO;

                default:
                    return null;
            }
        }

        /// <summary>
        /// Same triple parsing of Include as Import247FileSizeChecks, but it casts to
        /// DscConfig.FileSizeCheck and assigns the Custom DSC interval. Modes "0" (file) and "1"
        /// (folder) each give one DTO; other modes are skipped.
        /// </summary>
        public List<MonCheckDTO> ImportDscFileSizeChecks(ThirdPartyImportCheckModel thirdPartyImportCheckModel)
        {

            List<MonCheckDTO> resultList = new();

            var fileSizeCheck = thirdPartyImportCheckModel.Check as DscConfig.FileSizeCheck;

            List<string> includes = fileSizeCheck.Include.Split('|').ToList();

            for (int i = 2; i < includes.Count; i += 3)
            {

                if (includes[i - 2].Equals("0"))
                {
                    FileSizeCheckMode checkMode = FileSizeCheckMode.File;
                    string path = includes[i - 1];
                    string file = includes[i];

                    var checkDTO = new MonCheckDTO
                    {
                        CheckType = MonCheckType.FileSizeCheck,
                        IsTemplate = false,
                        Interval = _intervalDSC,
                        Name = thirdPartyImportCheckModel.CheckName
                    };
                    checkDTO.CheckInput = JsonConvert.SerializeObject(CreateFileSizeCheckInput(checkMode, path, file, fileSizeCheck));

                    if (!string.IsNullOrWhiteSpace(checkDTO.CheckInput))
                    {
                        resultList.Add(checkDTO);
                    }
                }

                if (includes[i - 2].Equals("1"))
                {
                    FileSizeCheckMode checkMode = FileSizeCheckMode.Folder;
                    string path = includes[i - 1];
                    string file = includes[i];

                    var checkDTO = new MonCheckDTO
                    {
                        CheckType = MonCheckType.FileSizeCheck,
                        IsTemplate = false,
                        Interval = _intervalDSC,
                        Name = thirdPartyImportCheckModel.CheckName
                    };
                    checkDTO.CheckInput = JsonConvert.SerializeObject(CreateFileSizeCheckInput(checkMode, path, file, fileSizeCheck));

                    if (!string.IsNullOrWhiteSpace(checkDTO.CheckInput))
                    {
                        resultList.Add(checkDTO);
                    }
                }

            }

            return resultList;
        }

        /// <summary>
        /// Same ID and flag expansion as Import247EventlogChecks, but it casts to
        /// DscConfig.EventLogCheck and assigns the DSC interval. For example, Flags "32513" leaves
        /// 1, so only Error passes.
        /// </summary>
        public List<MonCheckDTO> ImportDscEventlogChecks(ThirdPartyImportCheckModel thirdPartyImportCheckModel)
        {
            var resultList = new List<MonCheckDTO>();

            var eventLogCheck = thirdPartyImportCheckModel.Check as DscConfig.EventLogCheck;
            var ids = eventLogCheck.IDS.Split(',').ToList();

            foreach (var id in ids)
            {
                var importendEntryTypeValue = (int.Parse(eventLogCheck.Flags) - 32512);
                if (importendEntryTypeValue > 31 || importendEntryTypeValue == 0)
                {
                    MonCheckDTO checkDTO = new MonCheckDTO
                    {
                        CheckType = MonCheckType.EventlogCheck,
                        Interval = _intervalDSC,
                        IsTemplate = false,
                        Name = thirdPartyImportCheckModel.CheckName,
                    };
                    var logNames = eventLogCheck.Log.Split('|').ToList();
                    var log = logNames[0];
                    checkDTO.CheckInput = JsonConvert.SerializeObject(CreateEventlogCheckInput(Convert.ToInt32(id), log, eventLogCheck, null));

                    resultList.Add(checkDTO);
                }
                else
                {
                    var allEntryTypes = ((EventLogEntryType[])Enum.GetValues(typeof(EventLogEntryType))).ToList();

                    var entryTypes = allEntryTypes.Where(entryType => (importendEntryTypeValue & (int)entryType) == (int)entryType).ToList();

                    foreach (var entryType in entryTypes)
                    {
                        MonCheckDTO checkDTO = new MonCheckDTO
                        {
                            CheckType = MonCheckType.EventlogCheck,
                            Interval = _intervalDSC,
                            IsTemplate = false,
                            Name = thirdPartyImportCheckModel.CheckName,
                        };
                        var logNames = eventLogCheck.Log.Split('|').ToList();
                        var log = logNames[0];
                        checkDTO.CheckInput = JsonConvert.SerializeObject(CreateEventlogCheckInput(Convert.ToInt32(id), log, eventLogCheck, entryType));

                        resultList.Add(checkDTO);
                    }
                }
            }

            return resultList;
        }
        #endregion

        #region CreateJsons
        /// <summary>
        /// Sets only IgnoreWinDefender. The comparison is ordinal and case-sensitive, so an
        /// AVProduct containing "Defender" keeps Defender monitored, while "defender" or any other
        /// product name sets it to be ignored.
        /// </summary>
        private AntivirusCheckInput CreateAntivirusCheckInput(AVUpdateCheck avUpdateCheck)
        {
            AntivirusCheckInput antivirusCheckInput = new AntivirusCheckInput();

            antivirusCheckInput.IgnoreWinDefender = !avUpdateCheck.AVProduct.Contains("Defender");

            return antivirusCheckInput;
        }

        /// <summary>
        /// Unlike the 24/7 percentage case, the threshold is stored as parsed without dividing by
        /// 100, and the warning is 5 below it. For example, Threshold "20" gives error 20 and
        /// warning 15. decimal.Parse uses the current culture.
        /// </summary>
        private HardDriveCheckInput CreateHardDriveCheckInput(DiskSpaceChange diskSpaceChange)
        {
            HardDriveCheckInput hardDriveCheckInput = new HardDriveCheckInput();

            hardDriveCheckInput.HardDriveLetter = diskSpaceChange.DriveLetter.First().ToString();

            hardDriveCheckInput.ErrorLimit = new HardDriveLimitConfiguration();
            hardDriveCheckInput.ErrorLimit.LimitIsFixed = false;
            hardDriveCheckInput.ErrorLimit.Limit = decimal.Parse(diskSpaceChange.Threshold);

            hardDriveCheckInput.WarningLimit = new HardDriveLimitConfiguration();
            hardDriveCheckInput.WarningLimit.LimitIsFixed = false;
            hardDriveCheckInput.WarningLimit.Limit = hardDriveCheckInput.ErrorLimit.Limit - 5;

            return hardDriveCheckInput;
        }

        private LoginFailedCheckInput CreateFailedLoginCheckCheckInput(FailedLoginCheck failedLoginCheck)
        {
            LoginFailedCheckInput failedLoginCheckInput = new LoginFailedCheckInput();
            failedLoginCheckInput.Error = int.Parse(failedLoginCheck.LogFails);
            // For example, LogFails "10" gives error 10 and warning 5; "3" gives a warning of -2.
            failedLoginCheckInput.Warning = failedLoginCheckInput.Error - 5;
            return failedLoginCheckInput;
        }
        /// <summary>
        /// Same parsing as CreatePowershellCheckInput, but it reads the DscConfig.ScriptCheck
        /// type's Script, Arguments and ScriptParameters.
        /// </summary>
        private PowershellCheckInput CreateDSCPowershellCheckInput(DscConfig.ScriptCheck scriptCheck)
        {
            PowershellCheckInput powershellCheckInput = new PowershellCheckInput
            {
                Script = scriptCheck.Script.Script,
                ExitCodeSuccess = 0,
                ExitCodeWarning = 2,
                ExitCodeError = 1,
                Parameters = new(),
                ReturnParameters = new(),
                MonScriptI3D = scriptCheck.Script.I3D
            };
            // Same token pattern as the 24/7 parser. Each match is split at its first colon into
            // the parameter name and the value.
            var regex = new System.Text.RegularExpressions.Regex(@"(([\w]+:){1}([\w-_]+\s?|\/[A-Za-z]{2,20}))+");
            var matches = regex.Matches(scriptCheck.Arguments);
            foreach (System.Text.RegularExpressions.Match match in matches)
            {
                string[] splitParameter = match.Value.Split(':');
                var matchingScriptParameter = scriptCheck.ScriptParameters.FirstOrDefault(x => x.ParameterName.Substring(1).Equals(splitParameter[0], StringComparison.InvariantCultureIgnoreCase));

                var inputParameter = new PowershellCheckInputParameter
                {
                    DisplayName = matchingScriptParameter?.DisplayName ?? splitParameter[0],
                    Value = match.Value.Substring(match.Value.IndexOf(':') + 1).Replace("\"", string.Empty),
                    ParameterName = matchingScriptParameter?.ParameterName ?? splitParameter[0],
                    ValueType = (PowershellCheckInputValueType)(matchingScriptParameter?.ValueType ?? default(Bradefen.Interfaces.DocuBoard.MonScripts.MonScriptParameterValueType))
                };

                powershellCheckInput.Parameters.Add(inputParameter);
            }

            return powershellCheckInput;
        }

        /// <summary>
        /// Same unit table and zero-limit null rule as the 24/7 overload, and it is selected by the
        /// DscConfig.FileSizeCheck argument type. Units "0" computes the warning from the threshold
        /// directly instead of from BytesError, which gives the same number.
        /// </summary>
        private FileSizeCheckInput CreateFileSizeCheckInput(FileSizeCheckMode checkMode, string path, string file, DscConfig.FileSizeCheck check)
        {
            FileSizeCheckInput fileSizeCheckInput = new FileSizeCheckInput();

            fileSizeCheckInput.CheckMode = checkMode;

            if (fileSizeCheckInput.CheckMode == FileSizeCheckMode.Folder)
            {
                fileSizeCheckInput.Path = path;
            }
            else
            {
                fileSizeCheckInput.Path = path + file;
            }


            switch (check.Units)
            {
                case "0":
                    fileSizeCheckInput.BytesError = Convert.ToInt64(check.Threshold);
                    fileSizeCheckInput.BytesWarning = Convert.ToInt64(check.Threshold) - 5000;
                    break;
                case "1":
                    fileSizeCheckInput.BytesError = Convert.ToInt64(check.Threshold) * 1000;
                    fileSizeCheckInput.BytesWarning = fileSizeCheckInput.BytesError - 5000;
                    break;
                case "2":
                    fileSizeCheckInput.BytesError = Convert.ToInt64(check.Threshold) * 1000 * 1000;
                    fileSizeCheckInput.BytesWarning = fileSizeCheckInput.BytesError - 5000000;
                    break;
                case "3":
                    fileSizeCheckInput.BytesError = Convert.ToInt64(check.Threshold) * 1000 * 1000 * 1000;
                    fileSizeCheckInput.BytesWarning = fileSizeCheckInput.BytesError - 5000000000;
                    break;
                default:
                    fileSizeCheckInput.BytesError = 0;
                    fileSizeCheckInput.BytesWarning = 0;
                    break;
            }

            // Returns null when either limit is 0, so unknown units, a zero threshold or a warning
            // landing exactly on 0 all produce no input object.
            if (fileSizeCheckInput.BytesWarning != 0 && fileSizeCheckInput.BytesError != 0)
            {
                return fileSizeCheckInput;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// DSC copy of the event-log input builder. It fills the ID, first log name, message,
        /// Contains flag and source, and sets the entry type only when one is passed.
        /// </summary>
        private EventlogCheckInput CreateEventlogCheckInput(int id, string log, DscConfig.EventLogCheck check, EventLogEntryType? entryType)
        {
            EventlogCheckInput eventlogCheckInput = new EventlogCheckInput();

            eventlogCheckInput.EventId = id;
            eventlogCheckInput.LogName = log;
            eventlogCheckInput.Message = check.Contains;
            if (!string.IsNullOrWhiteSpace(eventlogCheckInput.Message))
            {
                eventlogCheckInput.Contains = true;
            }
            else
            {
                eventlogCheckInput.Contains = false;
            }

            eventlogCheckInput.Source = check.Source;

            if (entryType != null)
            {
                eventlogCheckInput.EntryType = entryType;
            }

            return eventlogCheckInput;
        }
        #endregion
        #endregion
    }
}
