/*
 * Keeps a monitoring job as an editable model and converts it to and from MonJobDTO. The DTO
 * constructor copies the plain fields and then, by JobType, decodes the JSON in CommandValue into
 * typed properties: wake-on-LAN devices, the application and silent arguments to uninstall,
 * restart options, or script input and return parameters. ToDto runs the opposite way and
 * re-encodes those same four job types into CommandValue before building the DTO. Any other job
 * type passes CommandValue through unchanged. Both constructors end with SetUnchanged after
 * filling their values, and the two parameter classes are the editable rows behind the script
 * parameter lists.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.DocuBoard.MonScripts;
using Bradefen.Interfaces.RMMMonitoring.Jobs;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Jobs;
using DevExpress.Mvvm.Native;
using DocuBoard.WPF.Utilities;
using DocuBoard.WPF.Views.General;
using DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Entities;
using Newtonsoft.Json;
using GarteRex.Common.Extensions;
using RMM.Agent.Shared.MonJobs;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Jobs.Entities
{
    /// <summary>
    /// Typed properties such as RequestRestart or MonScriptParameters have no field of their own in
    /// the DTO and only survive a round trip inside CommandValue, so a new job-type-specific
    /// property needs both a decoding branch in the constructor and an encoding branch in ToDto.
    /// </summary>
    public class MonJob : RiverModel
    {
        /// <summary>
        /// Used only when a script job's CommandValue cannot be parsed in either form.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLog(typeof(MonJob));

        /// <summary>
        /// Copies the DTO fields first, then decodes CommandValue according to JobType; a job type
        /// without a branch here keeps only its raw CommandValue string.
        /// </summary>
        public MonJob(MonJobDTO dto)
        {
            I3D = dto.I3D;
            Name = dto.Name;
            JobType = dto.JobType;
            IsDeactivated = dto.IsDeactivated;
            // A DTO without a script leaves Script null, and ToDto then writes a null Script back.
            if (dto.Script != null)
                Script = new MonScript(dto.Script);
            // Created before the early return below, so both lists exist even for jobs with an
            // empty CommandValue or a non-script type.
            MonScriptParameters = new ObservableCollection<MonJobScriptParameter>();
            MonScriptReturnParameters = new ObservableCollection<MonJobScriptReturnParameter>();
            CommandValue = dto.CommandValue;
            // Unlike the parameterless constructor, this creates no TimingSetting when the DTO has
            // none, so TimingSetting can be null here and ToDto then sends null back.
            if (dto.TimingSetting != null)
            {
                TimingSetting = new TimingSetting(dto.TimingSetting);
                TimingSetting.SetUnchanged();
            }

            // Splits on commas with no trimming or removal of empty entries: "a, b," gives "a", "
            // b" and "". A null or blank string gives an empty array rather than null.
            if (!string.IsNullOrWhiteSpace(dto.Tags))
            {
                Tags = dto.Tags.Split(',').ToArray();
            }
            else
            {
                Tags = new string[] { };
            }

            DeviceI3D = dto.DeviceI3D;
            // A missing flag in the DTO reads as false.
            ExecuteOnStartup = dto.ExecuteOnStartup ?? false;
            WakeOnLanDevices = new ObservableCollection<WakeOnLanDevice>();
            // With nothing to decode, the job is marked unchanged here, because this return skips
            // the SetUnchanged call at the end.
            if (string.IsNullOrWhiteSpace(dto.CommandValue))
            {
                SetUnchanged();
                return;
            }

            if (dto.JobType == MonJobType.WakeOnLan)
            {
                // The JSON holds an object with a Devices list, and its entries are appended to
                // the collection created above.
                var wolCommandValue = JsonConvert.DeserializeObject<WakeOnLanJobInput>(dto.CommandValue);
                WakeOnLanDevices.AddRange(wolCommandValue.Devices);
            }
            else if (dto.JobType == MonJobType.DeviceSoftwareUninstallation)
            {
                var outputParameter = JsonConvert.DeserializeObject<SoftwareUninstallationJobInput>(dto.CommandValue);
                // Both uninstall properties are set only when an application is present;
                // SilentArgs on its own is dropped and both properties stay null.
                if(outputParameter?.Application != null)
                {
                    UninstallApplication = outputParameter?.Application;
                    UninstallParameter = outputParameter.SilentArgs;
                }
            }
            else if (dto.JobType == MonJobType.DeviceRestart)
            {
                // Restart-window and shutdown flags missing from the JSON fall back to false, and
                // a missing delay leaves the field default of FifteenMinutes.
                var outputParameter = JsonConvert.DeserializeObject<DeviceRestartJobInput>(dto.CommandValue);
                RequestRestart = outputParameter.RequestRestart;
                Shutdown = outputParameter.Shutdown ?? false;
                ShowRestartWindow = outputParameter.ShowRestartWindow ?? false;
                RestartMessage = outputParameter.RestartMessage;
                if (outputParameter.RestartRequestDelay.HasValue)
                    RestartRequestDelay = outputParameter.RestartRequestDelay.Value;
            }
            else if (dto.JobType == MonJobType.Script)
            {
                // Parsed in two attempts: first as the parameter object itself, then, if that
                // throws, as a JSON string literal whose text is the object JSON, which is parsed
                // again. If both attempts throw, the exception and the job's I3D, name and
                // CommandValue are logged and jsonResult stays null, so the job loads with no
                // script parameters instead of throwing.
                MonScriptJobInput jsonResult;

                try
                {
                    jsonResult = JsonConvert.DeserializeObject<MonScriptJobInput>(dto.CommandValue);
                }
                catch (JsonException)
                {
                    try
                    {
                        var jsonResultInput = JsonConvert.DeserializeObject<string>(dto.CommandValue);
                        // A JSON null literal yields a null inner string, which becomes a null
                        // result without a second parse.
                        jsonResult = jsonResultInput == null ? null : JsonConvert.DeserializeObject<MonScriptJobInput>(jsonResultInput);
                    }
                    catch (JsonException e)
                    {
                        _logger.Error(e);
                        _logger.Warn("Error in parsing script parameter, {0}, {1}, {2}", dto.I3D, dto.Name, dto.CommandValue);
                        jsonResult = null;
                    }
                }

                // Fills the list only when at least one parameter was decoded; a null result, a
                // null list or an empty list leaves it empty.
                if (jsonResult?.Parameters?.EmptyIfNull().Any() == true)
                {
                    // The initializer assigns Value before ValueType, and the ValueType setter
                    // clears Value for the custom-category column type, so such a parameter loads
                    // with an empty Value. The column id is assigned after ValueType, so the
                    // stored id replaces whatever the setter chose. Each row also receives the
                    // job's I3D.
                    MonScriptParameters.AddRange(jsonResult.Parameters.Select(x => new MonJobScriptParameter
                    {
                        Value = x.Value,
                        DisplayName = x.DisplayName,
                        IsRequired = x.IsRequired,
                        ParameterName = x.ParameterName,
                        ValueType = x.ValueType,
                        AssetManagementCustomCategoryColumnI3D = x.AssetManagementCustomCategoryColumnI3D,
                        I3D = dto.I3D
                    }));
                    // Each loaded row is marked unchanged on its own after being filled.
                    MonScriptParameters.ForEach(x => x.SetUnchanged());
                }

                if (jsonResult?.ReturnParameters?.EmptyIfNull().Any() == true)
                {
                    MonScriptReturnParameters.AddRange(jsonResult.ReturnParameters.Select(x =>
                        new MonJobScriptReturnParameter
                        {
                            ParameterName = x.ParameterName, DisplayName = x.DisplayName,
                            ValueType = x.ValueType,
                            AssetManagementCustomCategoryColumnI3D = x.AssetManagementCustomCategoryColumnI3D
                        }));
                    MonScriptReturnParameters.ForEach(x => x.SetUnchanged());
                }
            }

            // Marks the fully decoded job unchanged.
            SetUnchanged();
        }

        private Bradefen.Interfaces.RMMMonitoring.Jobs.MonJobType _jobType;
        private MonScript _script;
        private string _commandValue;
        /// <summary>
        /// Default delay for new jobs and for restart JSON that omits the delay.
        /// </summary>
        private TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy.RestartRequestDelaySettings _restartRequestDelay = TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy.RestartRequestDelaySettings.FifteenMinutes;
        private bool _requestRestart;
        private bool _shutdown;
        private DocuBoard.WPF.Views.General.TimingSetting _timingSetting;

        /// <summary>
        /// Creates a blank job; unlike the DTO constructor it always provides a TimingSetting and
        /// empty Tags, wake-on-LAN and parameter collections.
        /// </summary>
        public MonJob()
        {
            Tags = new string[] { };
            TimingSetting = new TimingSetting();
            WakeOnLanDevices = new ObservableCollection<WakeOnLanDevice>();
            MonScriptParameters = new ObservableCollection<MonJobScriptParameter>();
            MonScriptReturnParameters = new ObservableCollection<MonJobScriptReturnParameter>();
            SetUnchanged();
        }

        /// <summary>
        /// Writes the typed properties back into CommandValue for wake-on-LAN, uninstallation,
        /// restart and script jobs, so calling it also changes this model's CommandValue property;
        /// other job types send their existing CommandValue as is.
        /// </summary>
        public MonJobDTO ToDto()
        {
            if (JobType == MonJobType.WakeOnLan)
            {
                // The devices are copied into a new list, so the DTO does not hold the observable
                // collection itself.
                CommandValue = JsonConvert.SerializeObject(new WakeOnLanJobInput { Devices = new List<WakeOnLanDevice>(WakeOnLanDevices) });
            }
            else if (JobType == MonJobType.DeviceSoftwareUninstallation)
            {
                CommandValue = JsonConvert.SerializeObject(new SoftwareUninstallationJobInput { Application = UninstallApplication, SilentArgs = UninstallParameter});
            }
            else if (JobType == MonJobType.DeviceRestart)
            {
                CommandValue = JsonConvert.SerializeObject(new DeviceRestartJobInput
                { RequestRestart = RequestRestart, RestartRequestDelay = RestartRequestDelay, Shutdown = Shutdown, RestartMessage = RestartMessage, ShowRestartWindow = ShowRestartWindow});
            }
            else if (JobType == MonJobType.Script)
            {
                // A null parameter collection becomes a null list in the JSON rather than an empty
                // one, and the row I3D set while loading is not written out.
                var monScriptJson = new MonScriptJobInput()
                {
                    Parameters = MonScriptParameters?.Select(x => new MonScriptJobInputParameter
                    {
                        Value = x.Value,
                        DisplayName = x.DisplayName,
                        IsRequired = x.IsRequired,
                        ParameterName = x.ParameterName,
                        ValueType = x.ValueType,
                        AssetManagementCustomCategoryColumnI3D = x.AssetManagementCustomCategoryColumnI3D
                    }).ToList(),
                    ReturnParameters = MonScriptReturnParameters?.Select(x => new MonScriptJobReturnParameter()
                    {
                        ParameterName = x.ParameterName,
                        DisplayName = x.DisplayName,
                        ValueType = x.ValueType,
                        AssetManagementCustomCategoryColumnI3D = x.AssetManagementCustomCategoryColumnI3D
                    }).ToList()
                };
                CommandValue = JsonConvert.SerializeObject(monScriptJson);
            }

            // Tags are joined with commas, and a null array becomes an empty string; a tag that
            // itself contains a comma comes back as several tags when the DTO is loaded again.
            return new MonJobDTO
            {
                I3D = I3D,
                Name = Name,
                JobType = JobType,
                Script = Script?.ToDto(),
                CommandValue = CommandValue,
                TimingSetting = TimingSetting?.ToDto(),
                Tags = string.Join(",", Tags.EmptyIfNull()),
                DeviceI3D = DeviceI3D,
                ExecuteOnStartup = ExecuteOnStartup,
                IsDeactivated = IsDeactivated
            };
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public MonJobType JobType
        {
            get => _jobType;
            set => Set(ref _jobType, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public MonScript Script
        {
            get => _script;
            set => Set(ref _script, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public string CommandValue
        {
            get => _commandValue;
            set => Set(ref _commandValue, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public TimingSetting TimingSetting
        {
            get => _timingSetting;
            // After each assignment of a non-null setting, that setting's own PropertyChanged
            // events are relayed as a TimingSetting change on the job, so edits inside the setting
            // notify listeners of this property.
            set
            {
                Set(ref _timingSetting, value);
                if (TimingSetting != null)
                    TimingSetting.PropertyChanged += (_, __) => { NotifyOfPropertyChange(() => TimingSetting); };
            }
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy.RestartRequestDelaySettings RestartRequestDelay
        {
            get => _restartRequestDelay;
            set => Set(ref _restartRequestDelay, value);
        }

        [ChangeObservation(ChangeObservationType.Collection)]
        public ObservableCollection<WakeOnLanDevice> WakeOnLanDevices
        {
            get => _wakeOnLanDevices;
            set => Set(ref _wakeOnLanDevices, value);
        }

        private string _uninstallParameter;
        private AssetManagementApplicationDTO _uninstallApplication;

        [ChangeObservation(ChangeObservationType.Property)]
        public string UninstallParameter
        {
            get => _uninstallParameter;
            set => Set(ref _uninstallParameter, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public AssetManagementApplicationDTO UninstallApplication
        {
            get => _uninstallApplication;
            set => Set(ref _uninstallApplication, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool RequestRestart
        {
            get => _requestRestart;
            set => Set(ref _requestRestart, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool Shutdown
        {
            get => _shutdown;
            set => Set(ref _shutdown, value);
        }

        private string _name;
        private ObservableCollection<WakeOnLanDevice> _wakeOnLanDevices;

        [ChangeObservation(ChangeObservationType.Property)]
        public string[] Tags
        {
            get => _tags;
            set => Set(ref _tags, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public int? DeviceI3D
        {
            get => _deviceI3D;
            set => Set(ref _deviceI3D, value);
        }

        [ChangeObservation(ChangeObservationType.Collection)]
        public ObservableCollection<MonJobScriptParameter> MonScriptParameters
        {
            get => _monScriptParameters;
            set => Set(ref _monScriptParameters, value);
        }

        [ChangeObservation(ChangeObservationType.Collection)]
        public ObservableCollection<MonJobScriptReturnParameter> MonScriptReturnParameters
        {
            get => _monScriptReturnParameters;
            set => Set(ref _monScriptReturnParameters, value);
        }
        
        [ChangeObservation(ChangeObservationType.Property)]
        public bool ExecuteOnStartup
        {
            get => _executeOnStartup;
            set => Set(ref _executeOnStartup, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool IsDeactivated
        {
            get => _isDeactivated;
            set => Set(ref _isDeactivated, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool ShowRestartWindow
        {
            get => _restartWindow;
            set => Set(ref _restartWindow, value);
        }
        
        [ChangeObservation(ChangeObservationType.Property)]
        public string RestartMessage
        {
            get => _restartMessage;
            set => Set(ref _restartMessage, value);
        }

        private string[] _tags;
        private int? _deviceI3D;
        private ObservableCollection<MonJobScriptParameter> _monScriptParameters;
        private ObservableCollection<MonJobScriptReturnParameter> _monScriptReturnParameters;
        private bool _executeOnStartup;
        private bool _isDeactivated;
        private bool _restartWindow;
        private string _restartMessage;
    }

    /// <summary>
    /// Editable script input row; MonJob copies it to and from MonScriptJobInputParameter field by
    /// field, so a new field needs both mappings.
    /// </summary>
    public class MonJobScriptParameter : RiverModel, ICustomCategoryColumnParameter
    {
        private string _displayName;
        private bool _isRequired;
        private string _parameterName;
        private string _value;
        private MonScriptParameterValueType _valueType;
        private int? _assetManagementCustomCategoryColumnI3D;

        [ChangeObservation(ChangeObservationType.Property)]
        public string DisplayName
        {
            get => _displayName;
            set => Set(ref _displayName, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public string ParameterName
        {
            get => _parameterName;
            set => Set(ref _parameterName, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public bool IsRequired
        {
            get => _isRequired;
            set => Set(ref _isRequired, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public MonScriptParameterValueType ValueType
        {
            get => _valueType;
            // Runs before Set and on every assignment, even of the same value. Any type other than
            // the custom-category column clears the column id. That type instead clears Value to
            // an empty string and keeps an existing id or sets 0 when there is none: id 5 stays 5,
            // and null becomes 0.
            set
            {
                if (value != MonScriptParameterValueType.AssetManagementCustomCategoryColumn)
                    AssetManagementCustomCategoryColumnI3D = null;
                else
                {
                    Value = string.Empty;
                    AssetManagementCustomCategoryColumnI3D = AssetManagementCustomCategoryColumnI3D == null ? 0 : AssetManagementCustomCategoryColumnI3D;
                }

                Set(ref _valueType, value);
            }
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public string Value
        {
            get => _value;
            set => Set(ref _value, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public int? AssetManagementCustomCategoryColumnI3D
        {
            get => _assetManagementCustomCategoryColumnI3D;
            set => Set(ref _assetManagementCustomCategoryColumnI3D, value);
        }
    }

    /// <summary>
    /// Editable script return row; unlike the input row, changing ValueType leaves the column id
    /// untouched.
    /// </summary>
    public class MonJobScriptReturnParameter : RiverModel, ICustomCategoryColumnParameter
    {
        private string _parameterName;
        private string _displayName;
        private MonScriptReturnParameterValueType _valueType;
        private int? _assetManagementCustomCategoryColumnI3D;

        [ChangeObservation(ChangeObservationType.Property)]
        public string ParameterName
        {
            get => _parameterName;
            set => Set(ref _parameterName, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public string DisplayName
        {
            get => _displayName;
            set => Set(ref _displayName, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public MonScriptReturnParameterValueType ValueType
        {
            get => _valueType;
            set => Set(ref _valueType, value);
        }

        [ChangeObservation(ChangeObservationType.Property)]
        public int? AssetManagementCustomCategoryColumnI3D
        {
            get => _assetManagementCustomCategoryColumnI3D;
            set => Set(ref _assetManagementCustomCategoryColumnI3D, value);
        }
    }
}
