/*
 * Builds a list of importable monitoring checks and jobs for the devices of one customer, or one
 * customer site, from stored third-party XML configurations, and then saves the ones the user
 * selects. Initialize loads the devices, the internal scripts with their parameters and the stored
 * import entries. For each device it deserializes the agent, 247, DSC and ST configurations and
 * turns them into check rows and job rows on a ThirdPartyImportDeviceModel. Script checks and
 * scheduled tasks become rows only when a brace-enclosed identifier matches a loaded script, so
 * _scripts and _parameters must be filled before the rows are built. Import, run through
 * ImportSelectedConfigsCommand, converts the selected rows of each selected device with
 * ImportChecksToMonCheckHelper, saves the checks, assigns them to the device and saves the
 * device's jobs, reporting progress through WaitContent and IsLoading.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Xml.Serialization;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using TaldaLia.Bradefen.WebServices.RestRequests.RMMMonitoring;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Interfaces.ChecklistArea;
using Bradefen.Interfaces.DocuBoard.MonScripts;
using Bradefen.Interfaces.RMMMonitoring;
using Bradefen.Interfaces.RMMMonitoring.Jobs;
using Bradefen.Interfaces.Time;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.Contracts.Bradefen.Monitoring.Bundle;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.General;
using DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.Model;
using DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.AgentConfig;
using DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.Config247;
using DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.DscConfig;
using DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.Helper;
using DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.StConfig;
using DocuBoard.WPF.Views.Monitoring.Jobs.Entities;
using DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Entities;
using Newtonsoft.Json;
using Zenvirix.MVVM.Util.Util.Extensions;
using StConfig = DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.StConfig.StConfig;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput
{
    using PingCheck = DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.Config247.PingCheck;
    using WinServiceCheck = DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.Config247.WinServiceCheck;
    using FileSizeCheck = DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.Config247.FileSizeCheck;
    using EventLogCheck = DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.Config247.EventLogCheck;
    /// <summary>
    /// Caliburn Micro screen whose Initialize must be awaited before the import command is used,
    /// because Import works only on the rows that Initialize places in DeviceModels.
    /// </summary>
    public class ThirdPartyImportViewModel : Screen
    {
        /// <summary>
        /// Injected services used for loading and saving; the import entries in Initialize come
        /// from an IMonitoringCheckService resolved through the IoC container, while saving in
        /// Import goes through _monitoringCheckService.
        /// </summary>
        private readonly IAssetManagementServerService _assetManagementServerService;
        private readonly IMessageManager _messageManager;
        private readonly IMonJobService _monJobService;
        private readonly IMonitoringCheckService _monitoringCheckService;
        private readonly IAssetManagementMonScriptService _monScriptService;

        /// <summary>
        /// One entry per device returned by the device filter in Initialize; each holds that
        /// device's deserialized configurations together with the check rows and job rows shown for
        /// it.
        /// </summary>
        private ObservableCollection<ThirdPartyImportDeviceModel> _deviceModels;

        private int _customerI3D;

        private int? _customerSiteI3D;

        private bool _selectAll;

        private bool _isLoading;

        private string _waitContent;

        /// <summary>
        /// Internal scripts and their parameters loaded by Initialize; the row builders match
        /// script checks and scheduled tasks against _scripts by ThirdPartyIdentifier and take the
        /// matched script's parameters from _parameters by ScriptI3D.
        /// </summary>
        private List<MonScriptDTO> _scripts;
        private List<MonScriptParameterDTO> _parameters;
        /// <summary>
        /// Devices found for the customer filter; their I3D values select which import entries are
        /// loaded, and their order is the order of rows in DeviceModels.
        /// </summary>
        private List<AssetManagementDeviceDTO> _devices;

        public ThirdPartyImportViewModel(IAssetManagementMonScriptService monScriptService,
            IAssetManagementServerService assetManagementServerService, IMessageManager messageManager,
            IMonJobService monJobService, IMonitoringCheckService monitoringCheckService)
        {
            _monScriptService = monScriptService;
            _assetManagementServerService = assetManagementServerService;
            _messageManager = messageManager;
            _monJobService = monJobService;
            _monitoringCheckService = monitoringCheckService;

            // The collection is created once here and never replaced afterwards; Initialize
            // appends to it and Import reads the selection from it.
            DeviceModels = new();

            IsLoading = false;
            SelectAll = false;

            // Runs in the constructor so that ImportSelectedConfigsCommand already exists when a
            // view binds to it.
            InitiateCommands();

            DisplayName = LocalizedStrings.ThirdPartyImportViewModel_ThirdPartyImportViewModel_Import_von_DCE;
        }

        /// <summary>
        /// Progress text for the import; Import switches it between the creating, saving and
        /// assigning stages once for every device it processes.
        /// </summary>
        public string WaitContent
        {
            get => _waitContent;
            set => Set(ref _waitContent, value);
        }

        /// <summary>
        /// True while Import runs; both error returns and the normal end of Import set it back to
        /// false before their message box is shown.
        /// </summary>
        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }

        public bool SelectAll
        {
            get => _selectAll;

            // The setter only stores the value and raises PropertyChanged itself; it does not
            // change the selection of any entry in DeviceModels.
            set
            {
                _selectAll = value;
                NotifyOfPropertyChange(() => SelectAll);
            }
        }

        public ObservableCollection<ThirdPartyImportDeviceModel> DeviceModels
        {
            get => _deviceModels;
            set => Set(ref _deviceModels, value);
        }

        /// <summary>
        /// Assigned in InitiateCommands as a DevExpress AsyncCommand that runs Import and asks
        /// CanImport whether it may run.
        /// </summary>
        public ICommand ImportSelectedConfigsCommand { get; set; }

        /// <summary>
        /// True when at least one device row is selected, false for an empty DeviceModels; the
        /// selection of individual check rows is not consulted here.
        /// </summary>
        private bool CanImport() => DeviceModels.Any(x => x.IsSelected);

        /// <summary>
        /// Creating the checks and jobs for the "ThirdPartyDevices"
        /// </summary>
        private async Task Import()
        {
            // Set before any work so the wait state covers the whole run, including every awaited
            // save for every device.
            IsLoading = true;

            WaitContent = LocalizedStrings.ThirdPartyImportViewModel_Import_ErstelleChecks;

            // The selected devices are copied with ToList, so selection changes made while the
            // saves are awaited do not alter which devices are processed.
            List<ThirdPartyImportDeviceModel> devicesToImport = DeviceModels.Where(x => x.IsSelected).ToList();

            // Each device is handled to completion, checks first, then assignments, then jobs,
            // before the next one starts. An error return ends the loop, so devices handled
            // earlier stay saved and later ones are left untouched.
            foreach (ThirdPartyImportDeviceModel importDevice in devicesToImport)
            {
                var checks = new List<MonCheckDTO>();
                var checkAssignments = new List<MonCheckToDeviceAssignmentDTO>();

                // A new helper is created for every device from that device's agent configuration
                // and I3D, and it is initialized before any conversion call.
                var helper = new ImportChecksToMonCheckHelper(importDevice.AgentConfig, importDevice.Device.I3D);
                await helper.Initialize();


                // All selected PerfCounterCheck rows of a device are handled by one call that
                // receives the whole device model, so two selected performance rows still add a
                // single entry to checks here.
                if (importDevice.ImportChecks.Any(x => x.Check is PerfCounterCheck && x.IsSelected))
                {
                    checks.Add(helper.Import247PerformanceChecks(importDevice));
                }

                // Only the selected checks of the device are converted here; rows with no
                // ConfigType, such as the processor queue row, match neither branch and are
                // skipped.
                foreach (ThirdPartyImportCheckModel checkModel in importDevice.ImportChecks.Where(x => x.IsSelected))
                {
                    // File-size and event-log rows can yield several checks each, so their results
                    // are added with AddRange; any other check type yields one check through
                    // Import247Check.
                    if (checkModel.ConfigType == ConfigType.Config247)
                    {
                        if (checkModel.CheckType == MonCheckType.FileSize)
                        {
                            checks.AddRange(helper.Import247FileSizeChecks(checkModel));
                        }
                        else if (checkModel.CheckType == MonCheckType.Eventlog)
                        {
                            checks.AddRange(helper.Import247EventlogChecks(checkModel));
                        }
                        else
                        {
                            checks.Add(helper.Import247Check(checkModel));
                        }
                    }

                    // The same dispatch for rows taken from the DSC configuration; a row carries
                    // one ConfigType, so at most one of the two ifs runs for it.
                    if (checkModel.ConfigType == ConfigType.ConfigDSC)
                    {
                        if (checkModel.CheckType == MonCheckType.FileSize)
                        {
                            checks.AddRange(helper.ImportDscFileSizeChecks(checkModel));
                        }
                        else if (checkModel.CheckType == MonCheckType.Eventlog)
                        {
                            checks.AddRange(helper.ImportDscEventlogChecks(checkModel));
                        }
                        else
                        {
                            checks.Add(helper.ImportDscChecks(checkModel));
                        }
                    }
 
                }

                WaitContent = LocalizedStrings.ThirdPartyImportViewModel_Import_SpeichernDerChecks;

                // Null results from the helpers are dropped before saving. The assignments below
                // are built from the DTOs returned in Data, so each check's I3D comes from the
                // saved result.
                Result<List<MonCheckDTO>> saveChecksResult =
                    await _monitoringCheckService.SaveOrUpdateMonChecks(checks.Where(x => x != null).ToList());

                // On failure the format string receives Environment.NewLine and the result
                // message. Nothing is assigned for this device and no jobs are saved for it.
                if (saveChecksResult.IsError)
                {
                    IsLoading = false;
                    _messageManager.ShowError(
                        string.Format(
                            LocalizedStrings.ThirdPartyImportViewModel_Import_BeimSpeichernDerAutomatischErstelltenChecksIstFolgenderFehlerAufgetreten01,
                            Environment.NewLine, saveChecksResult.Message), LocalizedStrings.Error, MessageBoxButton.OK,
                        MessageBoxImage.Error);
                    return;
                }

                // One assignment per saved check links that check to the current device; an empty
                // check list gives an empty assignment list, which is still sent.
                foreach (MonCheckDTO monCheckDto in saveChecksResult.Data)
                {
                    var dto = new MonCheckToDeviceAssignmentDTO
                    {
                        DeviceI3D = importDevice.Device.I3D,
                        MonCheckI3D = monCheckDto.I3D
                    };

                    checkAssignments.Add(dto);
                }

                WaitContent = LocalizedStrings.ThirdPartyImportViewModel_Import_ZuweisungDerChecks;

                Result<List<MonCheckToDeviceAssignmentDTO>> assignResult =
                    await _monitoringCheckService.SaveOrUpdateMonCheckToDeviceAssignments(checkAssignments);

                // An assignment error stops the import after this device's checks were already
                // saved, so they remain saved without a device assignment.
                if (assignResult.IsError)
                {
                    IsLoading = false;
                    _messageManager.ShowError(
                        string.Format(
                            LocalizedStrings.ThirdPartyImportViewModel_Import_BeiDerZuweisungDerChecksIsFolgenderFehlerAufgetreten01,
                            Environment.NewLine, assignResult.Message), LocalizedStrings.Error, MessageBoxButton.OK,
                        MessageBoxImage.Error);
                    return;
                }

                // A request is built for every row in the device's ImportJobs, independent of
                // which check rows are selected, each with an empty list of conditional
                // assignments. Once the save call completes, the loop goes on to the next device.
                List<SaveMonJobRequest> requests = new List<SaveMonJobRequest>();

                foreach (ThirdPartyImportJobModel job in importDevice.ImportJobs)
                {
                    requests.Add(new SaveMonJobRequest()
                    {
                        Job = job.Job.ToDto(),
                        ConditionalAssignments = new List<TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment.MonConditionalAssignmentDTO>()
                    });
                }


                await _monJobService.SaveOrUpdateMonJobs(requests);
            }

            // Reached only when every selected device got past both error checks.
            IsLoading = false;
            _messageManager.Show(
                LocalizedStrings.ThirdPartyImportViewModel_Import_DasImportierenDerAusgewähltenChecksWarErfolgreich,
                LocalizedStrings.ThirdPartyImportViewModel_Import_ImportErfolgreich,
                MessageBoxButton.OK,
                MessageBoxImage.Information);
        }

        /// <summary>
        /// Loads all reference data in a fixed order: devices first, because their I3D values
        /// filter the import entries, and scripts before parameters, because the parameter filter
        /// uses the script I3D values. Rows are appended to DeviceModels, which is not cleared
        /// here.
        /// </summary>
        public async Task Initialize(int customerI3D, int? customerSiteI3D)
        {
            _customerI3D = customerI3D;
            _customerSiteI3D = customerSiteI3D;

            Result<AssetManagementDeviceResponseDTO> deviceResult =
                await _assetManagementServerService.GetAssetManagementDeviceByFilter(new AssetManagementDeviceFilter
                {
                    CustomerI3D = customerI3D,
                    CustomerSiteI3D = customerSiteI3D
                });

            // The returned devices define both the import-entry filter and the order in which
            // device rows are added.
            _devices = deviceResult.Data.Result.ToList();


            // Only internal scripts are loaded; their ThirdPartyIdentifier is what script checks
            // and scheduled tasks are matched against.
            Result<List<MonScriptDTO>> scriptResult = await _monScriptService.GetMonScriptsByFilter(new MonScriptFilter
            {
                ScriptType = MonScriptType.Internal
            });

            _scripts = scriptResult.Data;

            // The parameters of all loaded scripts come back in one call; the row builders later
            // split them per script by ScriptI3D.
            _parameters =
                await _monScriptService.GetScriptParametersByFilter(new MonScriptParameterFilter
                {
                    ScriptI3Ds = _scripts.Select(x => x.I3D).ToList()
                });

            // Import entries for all devices are fetched at once through the IoC container and
            // split per device below by DeviceI3D.
            Result<List<AssetManagementThirdPartyImportDTO>> gfis = await IoC.Get<IMonitoringCheckService>()
                .GetAssetManagementThirdPartyImportsByFilter(
                    new AssetManagementThirdPartyImportFilter
                    {
                        DeviceI3Ds = _devices.Select(x => x.I3D).ToList()
                    });

            // For each device the entries are deserialized, then the 247 rows, DSC rows and ST job
            // rows are built. Each builder returns early when its configuration is null, so a
            // device without entries is still listed, with no rows.
            foreach (var device in _devices)
            {
                var importDevice = new ThirdPartyImportDeviceModel()
                {
                    Device = device
                };

                // Only this device's entries are passed in. The deserialized configurations are
                // stored on importDevice, so this call must come before the three builders that
                // read them.
                CheckAndDeserializeConfigs(
                    gfis.Data.Where(x => x.DeviceI3D == device.I3D).ToList(),
                    importDevice);

                // 247 Checks erstellen (Parameter aus Checkconfigs + Checktyp in Properties)
                Get247Checks(importDevice);

                // DSC Checks erstellen (Parameter aus Checkconfigs + Checktyp in Properties)
                GetDscChecks(importDevice);

                // ST-Jobs
                GetStJobs(importDevice);

                DeviceModels.Add(importDevice);
            }
        }

        private void InitiateCommands()
        {
            // AsyncCommand calls CanImport to decide whether Import may run.
            ImportSelectedConfigsCommand = new AsyncCommand(Import, CanImport);
        }

        /// <summary>
        /// Diese Methode prüft die XML-Configs und deserialisiert sie, damit man Zugriff auf deren Properties hat
        /// </summary>
        private void CheckAndDeserializeConfigs(List<AssetManagementThirdPartyImportDTO> gfiImports, ThirdPartyImportDeviceModel device)
        {
            // All four lookups require Type Agent and differ only by specification. FirstOrDefault
            // means that when a device has several entries of one specification, only the first in
            // the returned order is used.
            AssetManagementThirdPartyImportDTO agentConfig = gfiImports.FirstOrDefault(x =>
                x.Type == AssetManagementThirdPartyImportType.Agent &&
                x.TypeSpezification == AssetManagementThirdPartyImportTypeSpecification.Monitor);

            AssetManagementThirdPartyImportDTO config247 = gfiImports.FirstOrDefault(x =>
                x.Type == AssetManagementThirdPartyImportType.Agent &&
                x.TypeSpezification == AssetManagementThirdPartyImportTypeSpecification.Config247);

            AssetManagementThirdPartyImportDTO configDSC = gfiImports.FirstOrDefault(x =>
                x.Type == AssetManagementThirdPartyImportType.Agent &&
                x.TypeSpezification == AssetManagementThirdPartyImportTypeSpecification.ConfigDSC);

            AssetManagementThirdPartyImportDTO config247ST = gfiImports.FirstOrDefault(x =>
                x.Type == AssetManagementThirdPartyImportType.Agent &&
                x.TypeSpezification == AssetManagementThirdPartyImportTypeSpecification.Config247ST);

            // A missing or blank agent entry leaves AgentConfig as the model sets it. An entry
            // that fails to deserialize is replaced by a default whose _247 part is active with
            // Interval "120", so such a device still hands an agent configuration to the helper in
            // Import.
            if (agentConfig != null && !string.IsNullOrWhiteSpace(agentConfig.Configuration))
            {
                device.AgentConfig = DeserializeAgentConfig(agentConfig.Configuration) ?? new AgentConfiguration
                {
                    _247 = new _247()
                    {
                        Active = true,
                        Interval = "120"
                    }
                };
            }

            // The other three configurations stay null when their entry is absent, blank or
            // unreadable, which makes the matching builder skip the device.
            if (config247 != null && !string.IsNullOrWhiteSpace(config247.Configuration))
            {
                device._247Config = Deserialize247Config(config247.Configuration);
            }

            if (configDSC != null && !string.IsNullOrWhiteSpace(configDSC.Configuration))
            {
                device.DscConfig = DeserializeDscConfig(configDSC.Configuration);
            }

            if (config247ST != null && !string.IsNullOrWhiteSpace(config247ST.Configuration))
            {
                device.StConfig = DeserializeStConfig(config247ST.Configuration);
            }
        }

        /// <summary>
        ///  Hier wird die AgentConfig deserialisiert
        /// </summary>
        private AgentConfiguration DeserializeAgentConfig(string config)
        {
            // Every span from < to the next > is lowercased, element names, attribute names and
            // attribute values alike, while text between tags keeps its case. For example, <Check
            // Name="C"> becomes <check name="c">, so the XML classes must map lowercase names. The
            // pattern does not match across line breaks, so a tag split over lines is left as it
            // is.
            var validationRegex = new Regex(@"<.*?>");
            MatchCollection matches = validationRegex.Matches(config);

            foreach (Match match in matches)
            {
                // Replace changes every occurrence of the matched tag text at once; a later match
                // with the same text then finds nothing left to replace.
                config = config.Replace(match.Value, match.Value.ToLower());
            }

            XmlSerializer serializer = new(typeof(AgentConfiguration));

            // Any deserialization failure, such as malformed XML or a root element that does not
            // match the type, returns null instead of throwing; CheckAndDeserializeConfigs then
            // substitutes the default agent configuration.
            try
            {
                using TextReader reader = new StringReader(config);
                return (AgentConfiguration)serializer.Deserialize(reader);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Hier wird die 247Config deserialisiert
        /// </summary>
        private _247Checks Deserialize247Config(string config)
        {
            // The same tag lowercasing as for the agent configuration, so the 247 classes must map
            // lowercase element and attribute names.
            var validationRegex = new Regex(@"<.*?>");
            MatchCollection matches = validationRegex.Matches(config);

            foreach (Match match in matches)
            {
                config = config.Replace(match.Value, match.Value.ToLower());
            }

            XmlSerializer serializer = new(typeof(_247Checks));

            // Returns null on any failure, which leaves device._247Config null and makes
            // Get247Checks add no rows for the device.
            try
            {
                using TextReader reader = new StringReader(config);
                _247Checks _247Config = (_247Checks)serializer.Deserialize(reader);
                return _247Config;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Hier wird die DSCConfig deserialisiert
        /// </summary>
        private DscChecks DeserializeDscConfig(string config)
        {
            // The same lowercasing and failure handling; a null result makes GetDscChecks return
            // before adding any row, including its fixed unselectable row.
            var validationRegex = new Regex(@"<.*?>");
            MatchCollection matches = validationRegex.Matches(config);

            foreach (Match match in matches)
            {
                config = config.Replace(match.Value, match.Value.ToLower());
            }

            XmlSerializer serializer = new(typeof(DscChecks));

            try
            {
                using TextReader reader = new StringReader(config);
                return (DscChecks)serializer.Deserialize(reader);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Hier wird die STJobConfig deserialisiert
        /// </summary>
        private DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.StConfig.StConfig DeserializeStConfig(string config)
        {
            // The same pattern for the ST configuration; a null result makes GetStJobs add no jobs
            // for the device.
            var validationRegex = new Regex(@"<.*?>");
            MatchCollection matches = validationRegex.Matches(config);

            foreach (Match match in matches)
            {
                config = config.Replace(match.Value, match.Value.ToLower());
            }

            XmlSerializer serializer = new(typeof(DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.StConfig.StConfig));

            try
            {
                using TextReader reader = new StringReader(config);
                return (DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.StConfig.StConfig)serializer.Deserialize(reader);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Daten für die Checks, wo auch der Inhalt-Label (z.b. C:\Pfad < 500 MB) gesetzt ist
        /// </summary>
        /// <param name="device"></param>
        private void Get247Checks(ThirdPartyImportDeviceModel device)
        {
            // Without a deserialized 247 configuration no rows are added. Any list in the
            // configuration may be null; EmptyIfNull makes a missing section produce no rows
            // instead of throwing.
            if (device._247Config == null)
            {
                return;
            }

            foreach (DriveSpaceCheck check in device._247Config.DriveSpaceCheck.EmptyIfNull())
            {
                // The row text joins localized labels with the drive letter, the free space and a
                // unit text from _247Helper. Like most rows here it starts unselected but
                // selectable, tagged Config247 so that Import routes it to the 247 conversions.
                var listViewCheckModel = new ThirdPartyImportCheckModel()
                {
                    CheckName = LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_Speicherplatz,
                    CheckType = MonCheckType.Diskspace,
                    Check = check,
                    Configuration = LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_Laufwerk + check.DriveLetter + LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_Frei + check.FreeSpace + _247Helper.GetDriveSpaceLimitKindAsString(check.SpaceUnits),
                    HintText = LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_DaNurEinLimitGesetztWerdenKonnteWirdDasWarningLimitDurchEinenStandardwertDefiniert,
                    IsSelected = false,
                    IsSelectionEnabled = true,
                    ConfigType = ConfigType.Config247
                };

                // Inserted through AddSorted with CheckType as the key, the same key that every
                // row builder in this class uses.
                device.ImportChecks.AddSorted(listViewCheckModel, x => x.CheckType);
            }

            foreach (PerfCounterCheck perfCheck in device._247Config.PerfCounterCheck.EmptyIfNull())
            {
                // Entries without a Type are ignored. Only two Type values, compared exactly with
                // localized strings, produce rows; any other Type adds nothing.
                if (!string.IsNullOrWhiteSpace(perfCheck.Type))
                {
                    if (perfCheck.Type.Equals(LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_Performance))
                    {
                        var listViewCheckModel = new ThirdPartyImportCheckModel()
                        {
                            CheckName = LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_Performance_Threshold1,
                            CheckType = MonCheckType.PerfCounter,
                            Check = perfCheck,
                            Configuration =
                                _247Helper.GetPerfCounterCheckKindAsString(perfCheck.Type) +
                                LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_Threshholdwert +
                                perfCheck.Threshold1 + LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_Prozent,
                            HintText = LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_DaNurEinLimitGesetztWerdenKonnteWirdDasWarningLimitDurchEinenStandardwertDefiniert,
                            IsSelected = false,
                            IsSelectionEnabled = true,
                            ConfigType = ConfigType.Config247,
                        };

                        device.ImportChecks.AddSorted(listViewCheckModel, x => x.CheckType);
                    }

                    if (perfCheck.Type.Equals(LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_ProcessorQueue))
                    {
                        // Unlike the other rows, this one sets no ConfigType; when selected, it
                        // still passes the PerfCounterCheck test that triggers the device-wide
                        // performance conversion in Import.
                        var listViewCheckModel = new ThirdPartyImportCheckModel()
                        {
                            CheckName = LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_Performance_Threshold1,
                            CheckType = MonCheckType.PerfCounter,
                            Check = perfCheck,
                            Configuration =
                                _247Helper.GetPerfCounterCheckKindAsString(perfCheck.Type) +
                                LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_Threshholdwert +
                                perfCheck.Threshold1 + LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_Auftraege,
                            HintText = LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_WirdnochnichtUnterstuetzt,
                            IsSelected = false,
                            IsSelectionEnabled = true
                        };

                        device.ImportChecks.AddSorted(listViewCheckModel, x => x.CheckType);
                    }
                }
            }

            // Ping, web page and Windows service entries each become one row, with name and
            // configuration text assembled from the entry's own fields such as host, URL, fail
            // count or service name.
            foreach (PingCheck pingCheck in device._247Config.PingCheck.EmptyIfNull())
            {
                var listViewCheckModel = new ThirdPartyImportCheckModel()
                {
                    CheckName = LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_Ping + pingCheck.Name,
                    CheckType = MonCheckType.PingConnection,
                    Check = pingCheck,
                    Configuration = LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_Pingziel + pingCheck.Pinghost +
                                    LocalizedStrings.ThirdPartyImportViewModel_Get247Helper_FehlgeschlageneVersuche +
                                    pingCheck.FailCount,
                    HintText = LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_Status,
                    IsSelected = false,
                    IsSelectionEnabled = true,
                    ConfigType = ConfigType.Config247
                };

                device.ImportChecks.AddSorted(listViewCheckModel, x => x.CheckType);
            }

            foreach (WebPageCheck webCheck in device._247Config.WebPageCheck.EmptyIfNull())
            {
                var listViewCheckModel = new ThirdPartyImportCheckModel()
                {
                    CheckName = LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_WebPage,
                    CheckType = MonCheckType.URLConnection,
                    Check = webCheck,
                    Configuration = LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_Webseite + webCheck.Url +
                                    LocalizedStrings.ThirdPartyImportViewModel_Get247Helper_FehlgeschlageneVersuche +
                                    webCheck.FailCount,
                    HintText = LocalizedStrings
                        .ThirdPartyImportViewModel_Get247Checks_InDerZenvirixstrukturWirdEinTimeoutAlsLimitGesetztDaDiesNichtÜbernommenWerdenKannWirdHierEinStandardwertGesetzt,
                    IsSelected = false,
                    IsSelectionEnabled = true,
                    ConfigType = ConfigType.Config247
                };

                device.ImportChecks.AddSorted(listViewCheckModel, x => x.CheckType);
            }

            foreach (WinServiceCheck serviceCheck in device._247Config.WinServiceCheck.EmptyIfNull())
            {
                var listViewCheckModel = new ThirdPartyImportCheckModel()
                {
                    CheckName = LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_Service + serviceCheck.ServiceName,
                    CheckType = MonCheckType.ServiceState,
                    Check = serviceCheck,
                    Configuration = LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_CheckForService + serviceCheck.ServiceName,
                    HintText = LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_Status,
                    IsSelected = false,
                    IsSelectionEnabled = true,
                    ConfigType = ConfigType.Config247
                };

                device.ImportChecks.AddSorted(listViewCheckModel, x => x.CheckType);
            }

            // File size rows show the included paths and the threshold with a unit text from
            // _247Helper; when selected, each one goes through Import247FileSizeChecks, which can
            // return several checks.
            foreach (FileSizeCheck check in device._247Config.FileSizeCheck.EmptyIfNull())
            {
                var listViewCheckModel = new ThirdPartyImportCheckModel()
                {
                    CheckName = LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_Check + check.Name,
                    CheckType = MonCheckType.FileSize,
                    Check = check,
                    Configuration = LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_CheckedePfade + check.Include + LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_Schwellwert + check.Threshold + _247Helper.GetFileSizeCheeckThresholdKind(check.Units),
                    HintText = LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_DaNurEinLimitGesetztWerdenKonnteWirdDasWarningLimitDurchEinenStandardwertDefiniert,
                    IsSelected = false,
                    IsSelectionEnabled = true,
                    ConfigType = ConfigType.Config247
                };

                device.ImportChecks.AddSorted(listViewCheckModel, x => x.CheckType);
            }

            foreach (EventLogCheck eventLogCheck in device._247Config.EventLogCheck.EmptyIfNull())
            {
                // An event log check without IDS, or whose IDS equals this localized value, is not
                // offered, as in the DSC branch.
                if (eventLogCheck.IDS != null && !eventLogCheck.IDS.Equals(LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_ComputerNameIn247EventLogCheck))
                {
                    var listViewCheckModel = new ThirdPartyImportCheckModel()
                    {
                        CheckName = LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_Log + eventLogCheck.Log,
                        CheckType = MonCheckType.Eventlog,
                        Check = eventLogCheck,
                        Configuration = LocalizedStrings.ThirdPartyImportViewModel_Get247_LogName + eventLogCheck.Log,
                        HintText = LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_Status,
                        IsSelected = false,
                        IsSelectionEnabled = true,
                        ConfigType = ConfigType.Config247
                    };

                    device.ImportChecks.AddSorted(listViewCheckModel, x => x.CheckType);
                }
            }

            // A script check is offered only when the brace-enclosed part of Scriptname matches a
            // script. Match returns the first {...} span including its braces, so for Scriptname
            // "run {abc} now" the value "{abc}" is compared, ignoring case, with
            // ThirdPartyIdentifier. A name without braces yields an empty value, which never
            // equals a non-blank identifier, so that check is dropped.
            foreach (XmlObjectConversion.Config247.ScriptCheck scriptCheck in device._247Config.ScriptCheck.EmptyIfNull())
            {
                var regex = new Regex(@"\{(.*?)\}");
                MonScriptDTO matchingScript = _scripts.FirstOrDefault(x => 
                    !string.IsNullOrWhiteSpace(x.ThirdPartyIdentifier) && 
                    regex.Match(scriptCheck.Scriptname).Value.Equals(x.ThirdPartyIdentifier, StringComparison.InvariantCultureIgnoreCase));
                
                if (matchingScript != null)
                {
                    var scriptParameters = _parameters.Where(x => x.ScriptI3D == matchingScript?.I3D).ToList();

                    // The matched script and its parameters are stored on the deserialized check
                    // object, which becomes the row's Check, so the conversion in Import reads
                    // them from there.
                    scriptCheck.Script = matchingScript;
                    scriptCheck.ScriptParameters = scriptParameters;

                    var listViewCheckModel = new ThirdPartyImportCheckModel()
                    {
                        CheckName = matchingScript.Name,
                        CheckType = MonCheckType.Script,
                        Check = scriptCheck,
                        Configuration = matchingScript.Name, 
                        HintText = LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_Status,
                        IsSelected = false,
                        IsSelectionEnabled = true,
                        ConfigType = ConfigType.Config247
                    };

                    device.ImportChecks.AddSorted(listViewCheckModel, x => x.CheckType);
                }
            }
        }

        /// <summary>
        /// Daten für die Checks, wo auch der Inhalt-Label (z.b. C:\Pfad < 500 MB) gesetzt ist
        /// </summary>
        /// <param name="device"></param>
        private void GetDscChecks(ThirdPartyImportDeviceModel device)
        {
            // The DSC configuration holds at most one check of each fixed kind plus a list of
            // script checks; every non-null kind adds one row tagged ConfigDSC.
            if (device.DscConfig == null)
            {
                return;
            }

            // The antivirus product value is turned into display text by DscHelper and inserted
            // into a localized format string.
            if (device.DscConfig.AVUpdateCheck != null)
            {
                // Aktualisierung
                var listViewCheckModel = new ThirdPartyImportCheckModel()
                {
                    CheckName = LocalizedStrings.ThirdPartyImportViewModel_GetDscChecks_Antivirus,
                    CheckType = MonCheckType.AVUpdateStatus,
                    Check = device.DscConfig.AVUpdateCheck,
                    Configuration = string.Format(LocalizedStrings.ThirdPartyImportViewModel_GetDscChecks_Antivirenhersteller01, DscHelper.GetAVConfigurationString(device.DscConfig.AVUpdateCheck.AVProduct)),
                    HintText = LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_Status,
                    IsSelected = false,
                    IsSelectionEnabled = true,
                    ConfigType = ConfigType.ConfigDSC
                };

                device.ImportChecks.AddSorted(listViewCheckModel, x => x.CheckType);
            }

            if (device.DscConfig.DiskSpaceChange != null)
            {
                var listViewCheckModel = new ThirdPartyImportCheckModel()
                {
                    CheckName = LocalizedStrings.ThirdPartyImportViewModel_GetDscChecks_DiskCheck,
                    CheckType = MonCheckType.Diskspace,
                    Check = device.DscConfig.DiskSpaceChange,
                    Configuration = LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_Laufwerk + device.DscConfig.DiskSpaceChange.DriveLetter + LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_Schwellwert + device.DscConfig.DiskSpaceChange.Threshold + LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_Prozent,
                    HintText = LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_DaNurEinLimitGesetztWerdenKonnteWirdDasWarningLimitDurchEinenStandardwertDefiniert,
                    IsSelected = false,
                    IsSelectionEnabled = true,
                    ConfigType = ConfigType.ConfigDSC
                };

                device.ImportChecks.AddSorted(listViewCheckModel, x => x.CheckType);
            }

            if (device.DscConfig.FailedLoginCheck != null)
            {
                var listViewCheckModel = new ThirdPartyImportCheckModel()
                {
                    CheckName = LocalizedStrings.ThirdPartyImportViewModel_GetDscChecks_WinEreignisLog,
                    CheckType = MonCheckType.FailedLogins,
                    Check = device.DscConfig.FailedLoginCheck,
                    Configuration =
                        LocalizedStrings.ThirdPartyImportViewModel_GetDscChecks_FehlgeschlageneAnmeldeversuche +
                        device.DscConfig.FailedLoginCheck.LogFails,
                    HintText = LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_DaNurEinLimitGesetztWerdenKonnteWirdDasWarningLimitDurchEinenStandardwertDefiniert,
                    IsSelected = false,
                    IsSelectionEnabled = true,
                    ConfigType = ConfigType.ConfigDSC
                };

                device.ImportChecks.AddSorted(listViewCheckModel, x => x.CheckType);
            }

            if (device.DscConfig.FileSizeCheck != null)
            {
                var listViewCheckModel = new ThirdPartyImportCheckModel()
                {
                    CheckName = LocalizedStrings.ThirdPartyImportViewModel_GetDscChecks_GrosseDerDatei,
                    CheckType = MonCheckType.FileSize,
                    Check = device.DscConfig.FileSizeCheck,
                    Configuration = LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_CheckedePfade + device.DscConfig.FileSizeCheck.Include + LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_Schwellwert + DscHelper.GetFileSizeCheeckThresholdKind(device.DscConfig.FileSizeCheck.Units),
                    HintText = LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_DaNurEinLimitGesetztWerdenKonnteWirdDasWarningLimitDurchEinenStandardwertDefiniert,
                    IsSelected = false,
                    IsSelectionEnabled = true,
                    ConfigType = ConfigType.ConfigDSC
                };

                device.ImportChecks.AddSorted(listViewCheckModel, x => x.CheckType);
            }

            // The null-conditional operator covers both a missing EventLogCheck and a missing IDS;
            // either one means no row is added.
            if (device.DscConfig.EventLogCheck?.IDS != null && !device.DscConfig.EventLogCheck.IDS.Equals(LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_ComputerNameIn247EventLogCheck))
            {
                var listViewCheckModel = new ThirdPartyImportCheckModel()
                {
                    CheckName = LocalizedStrings.ThirdPartyImportViewModel_GetDscChecks_EventLog,
                    CheckType = MonCheckType.Eventlog,
                    Check = device.DscConfig.EventLogCheck,
                    Configuration = LocalizedStrings.ThirdPartyImportViewModel_Get247_LogName + device.DscConfig.EventLogCheck.Log,
                    HintText = LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_Status,
                    IsSelected = false,
                    IsSelectionEnabled = true,
                    ConfigType = ConfigType.ConfigDSC
                };

                device.ImportChecks.AddSorted(listViewCheckModel, x => x.CheckType);
            }

            // The Any test only guards the loop, which would add nothing for an empty list anyway;
            // the script matching works as in Get247Checks.
            if (device.DscConfig.ScriptCheck.EmptyIfNull().Any())
            {
                foreach (DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.DscConfig.ScriptCheck scriptCheck in device.DscConfig.ScriptCheck.EmptyIfNull())
                {
                    var regex = new Regex(@"\{(.*?)\}");

                    MonScriptDTO matchingScript = _scripts.FirstOrDefault(x =>
                        !string.IsNullOrWhiteSpace(x.ThirdPartyIdentifier) &&
                        regex.Match(scriptCheck.Scriptname).Value.Equals(x.ThirdPartyIdentifier, StringComparison.InvariantCultureIgnoreCase));

                    if (matchingScript != null)
                    {
                        List<MonScriptParameterDTO> scriptParameters = _parameters.Where(x => x.ScriptI3D == matchingScript.I3D).ToList();

                        scriptCheck.Script = matchingScript;
                        scriptCheck.ScriptParameters = scriptParameters;

                        var listViewCheckModel = new ThirdPartyImportCheckModel()
                        {
                            CheckName = matchingScript.Name,
                            CheckType = MonCheckType.Script,
                            Check = scriptCheck,
                            Configuration = matchingScript.Name,
                            HintText = LocalizedStrings.ThirdPartyImportViewModel_Get247Checks_Status,
                            IsSelected = false,
                            IsSelectionEnabled = true,
                            ConfigType = ConfigType.ConfigDSC
                        };

                        device.ImportChecks.AddSorted(listViewCheckModel, x => x.CheckType);
                    }
                }
            }
            
            // This row is added for every device that has a DSC configuration, after the DSC
            // checks. It has no Check object and its selection is disabled, so it only informs the
            // user and is not converted while it stays unselected.
            ThirdPartyImportCheckModel newScriptCheckRow = new ThirdPartyImportCheckModel()
            {
                CheckName = LocalizedStrings.ThirdPartyImportViewModel_GetDscChecks_Scriptchecks,
                CheckType = MonCheckType.IASERP,
                Check = null,
                Configuration = string.Empty,
                HintText = LocalizedStrings.ThirdPartyImportViewModel_GetDscChecks_DieserCheckKannNichtInDieStrukturDesZenvirixMonitoringsÜbernommenWerden,
                IsSelected = false,
                IsSelectionEnabled = false,
                ConfigType = ConfigType.ConfigDSC
            };
            device.ImportChecks.AddSorted(newScriptCheckRow, x => x.CheckType);
        }

        /// <summary>
        /// Daten für die Jobs des monitorings
        /// </summary>
        /// <param name="device"></param>
        private void GetStJobs(ThirdPartyImportDeviceModel device)
        {
            // Builds one job row per scheduled task in the ST configuration, matching tasks to
            // scripts with the same brace pattern used for script checks. Job rows are appended in
            // task order and get no selection state here.
            if (device.StConfig == null)
            {
                return;
            }

            var regex = new Regex(@"\{(.*?)\}");
            foreach (StConfigScheduledTask scheduledTask in device.StConfig.ScheduledTask.EmptyIfNull())
            {
                // The job is pre-filled with the task's descriptive name, an empty command, a
                // timing setting converted from the schedule string and the device I3D, before it
                // is known whether the task is kept.
                ThirdPartyImportJobModel listViewImportJob = new ThirdPartyImportJobModel()
                {
                    Job = new MonJob
                    {
                        Name = scheduledTask.Descriptivename,
                        CommandValue = string.Empty,
                        TimingSetting = ConvertStConfigTimingSetting(scheduledTask.Schedule),
                        DeviceI3D = device.Device.I3D
                    }
                };

                var matchingScript = _scripts.FirstOrDefault(x => 
                    !string.IsNullOrWhiteSpace(x.ThirdPartyIdentifier) && 
                    regex.Match(scheduledTask.Scriptname).Value.Equals(x.ThirdPartyIdentifier, StringComparison.InvariantCultureIgnoreCase));

                if (matchingScript == null)
                {
                    // Wenn der name des tasks einen ordnermarker enthält, dieser aber keinem ordner in unserer DB zugewiesen werden kann, gehe davon aus, dass es sich um einen Sammel-Task handelt
                    if (scheduledTask.Descriptivename.Contains(LocalizedStrings.ThirdPartyImportViewModel_GetStJobs_Backup, StringComparison.InvariantCultureIgnoreCase))
                    {
                        // A folder job keeps the pre-filled name and timing but gets no script and
                        // no parameters; the name test above ignores case.
                        listViewImportJob.Job.JobType = MonJobType.Folder;
                    }
                    else // ansonsten wird hier der job weggelassen
                    {
                        continue;
                    }
                }
                else
                {
                    // If Name is empty, Name is set to Script Name
                    if (string.IsNullOrWhiteSpace(listViewImportJob.Job.Name))
                    {
                        listViewImportJob.Job.Name = matchingScript.Name;
                    }

                    // The task's arguments arrive as Base64 text holding UTF-8 JSON, a list of
                    // name and value pairs. A blank value or a JSON null both give an empty list,
                    // and every parameter then falls back to its default.
                    var scriptParameters = new List<MonJobScriptParameter>();

                    // Job-Parameter müssen mit den Scriptparametern von der Job-Konfiguration verknüpft werden
                    var jobParameters = string.IsNullOrWhiteSpace(scheduledTask.Encodedarguments)
                        ? new List<StConfigTaskArgument>()
                        : JsonConvert.DeserializeObject<List<StConfigTaskArgument>>(System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(scheduledTask.Encodedarguments))) ?? new List<StConfigTaskArgument>();

                    // One job parameter is produced for every parameter of the matched script, in
                    // _parameters order. An argument matches when its name equals the parameter
                    // name with all hyphens removed, ignoring case, so parameter "-Path" matches
                    // argument "path". The value is the argument's value, or the script default
                    // when no argument matches or the value is null.
                    foreach (MonScriptParameterDTO parameter in _parameters.Where(x => x.ScriptI3D == matchingScript.I3D))
                    {
                        StConfigTaskArgument? jobParam = jobParameters.FirstOrDefault(x =>
                            x.name.Equals(parameter.ParameterName.Replace("-", string.Empty),
                                StringComparison.InvariantCultureIgnoreCase));

                        scriptParameters.Add(new MonJobScriptParameter
                        {
                            Value = jobParam?.value ?? parameter.DefaultValue,
                            DisplayName = parameter.DisplayName,
                            IsRequired = parameter.IsRequired,
                            ParameterName = parameter.ParameterName,
                            ValueType = parameter.ValueType
                        });
                    }

                    // The job carries the script wrapped in a new MonScript and an observable
                    // collection built from the parameter list.
                    listViewImportJob.Job.JobType = MonJobType.Script;

                    listViewImportJob.Job.Script = new MonScript(matchingScript);
                    listViewImportJob.Job.MonScriptParameters = scriptParameters.ToObservableCollection();
                }

                // Only kept tasks reach this point, folder jobs and script jobs alike.
                device.ImportJobs.Add(listViewImportJob);
            }
        }

        /// <summary>
        /// Turns a pipe-separated schedule string into a TimingSetting, and field 0 selects the
        /// kind. For any kind except manual, fields 2 and 3 must be the hour and minute as
        /// integers; for weekly schedules field 4 must hold at least seven characters. Otherwise
        /// int.Parse or the indexing throws.
        /// </summary>
        private TimingSetting ConvertStConfigTimingSetting(string config)
        {
            TimingSetting timingSetting = new TimingSetting();

            // Wenn kein Zeitpunkt, dann nichts zurückgeben
            if (string.IsNullOrWhiteSpace(config))
            {
                return timingSetting;
            }

            // Split keeps empty fields, so field positions stay fixed; field 1 is not read by this
            // method.
            string[] schedule = config.Split('|');
            DateTime currentTime = DateTime.Now;

            // NONE
            if (schedule[0] == LocalizedStrings.ThirdPartyImportViewModel_OnlyManually)
            {
                // Manual schedules get a fixed past start time and no repetition, and their
                // interval kind is left at its default.
                timingSetting.StartTime = new DateTime(2000, 1, 1);
                timingSetting.Repeat = false;
            }
            else
            {
                // schedule[2] == hour
                // schedule[3] == min
                timingSetting.StartTime = new DateTime(currentTime.Year, currentTime.Month, currentTime.Day, int.Parse(schedule[2]), int.Parse(schedule[3]), 0);

                // The start is today's date at the given hour and minute with zero seconds; fields
                // 2 and 3 of "14" and "30" give today at 14:30:00. An hour above 23 or a minute
                // above 59 makes the DateTime constructor throw. Kinds other than weekly and
                // monthly keep this start time but leave Interval at its default.
                if (schedule[0] == LocalizedStrings.ThirdPartyImportViewModel_ConvertStConfigTimingSetting_Weekly)
                {
                    timingSetting.Interval = TimingSettingsIntervalKinds.Weekly;

                    // Field 4 is a day mask running from Monday at index 0 to Sunday at index 6,
                    // and any character other than '_' enables that day. For "x_x____" only Monday
                    // and Wednesday are set; days are only switched on here, never off.
                    for (int i = 0; i < 7; i++)
                    {
                        if (schedule[4][i] != '_')
                        {
                            if (i == 0) timingSetting.Monday = true;
                            if (i == 1) timingSetting.Tuesday = true;
                            if (i == 2) timingSetting.Wednesday = true;
                            if (i == 3) timingSetting.Thursday = true;
                            if (i == 4) timingSetting.Friday = true;
                            if (i == 5) timingSetting.Saturday = true;
                            if (i == 6) timingSetting.Sunday = true;
                        }
                    }
                }
                else if (schedule[0] == LocalizedStrings.ThirdPartyImportViewModel_ConvertStConfigTimingSetting_Monthly)
                {
                    // Monthly schedules ignore field 4 and always become the first Monday of the
                    // month, at the time taken from fields 2 and 3.
                    timingSetting.Interval = TimingSettingsIntervalKinds.Monthly;
                    timingSetting.DaySeedOption = ChecklistRecurrenceDaySeedOption.First;
                    timingSetting.SelectedDayOption = RecurrenceDayOption.Monday;
                }
            }


            return timingSetting;
        }
    }
}
