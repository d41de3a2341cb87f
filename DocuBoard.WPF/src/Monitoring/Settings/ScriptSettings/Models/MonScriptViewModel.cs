/*
 * Edits one monitoring script. LoadData copies a script DTO into bindable properties and, when the
 * DTO has a nonzero I3D, fetches that script's input parameters and return parameters, plus custom
 * category columns, in parallel. SaveDataToModel writes the scalar properties back into the same
 * DTO instance. Changing the script kind or type goes through ValidateScriptTypeChange, which asks
 * the user to confirm if the new combination would drop parameters. CleanupIncompatibleParameters
 * then removes those parameters and records the ones with a positive I3D in the Deleted lists.
 * While LoadData runs, _suppressScriptTypeValidation makes both setters skip the prompt and the
 * cleanup.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Core.Extensions;
using Bradefen.Interfaces.CustomCategory.Filter;
using Bradefen.Interfaces.DocuBoard.MonScripts;
using TaldaLia.Bradefen.WebServices.Entities.CustomCategory;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Models
{
    /// <summary>
    /// Derives from Caliburn.Micro's Screen. Its Set method assigns a backing field, raises
    /// PropertyChanged and returns true only when the value actually changed.
    /// </summary>
    public class MonScriptViewModel : Screen
    {
        private readonly IAssetManagementMonScriptService _monScriptService;
        private readonly IAssetManagementCustomCategoryService _customCategoryService;
        private readonly IMessageManager _messageManager;

        private MonScriptDTO _monScriptModel;
        private Dictionary<MonScriptKind, string> _scriptKinds;
        private Dictionary<MonScriptType, string> _scriptTypes;
        private string _name;
        private MonScriptKind _selectedScriptKind;
        private MonScriptType _selectedScriptType;
        private string _script;
        private string _description;
        private int _exitCodeSuccess;
        private int _exitCodeWarning;
        private int _exitCodeError;
        private bool _isSelfHeal;
        private string _selfHealingScript;
        private int _selfHealingExitCodeSuccess;
        private int _selfHealingExitCodeError;
        private string _thirdPartyIdentifier;
        private string _articleCode;
        /// <summary>
        /// These three collections are created once in the constructor and normally refilled in
        /// place by LoadData, so views bound to them keep the same instance.
        /// </summary>
        private ObservableCollection<Entities.MonScriptParameter> _parameters;
        private ObservableCollection<AssetManagementCustomCategoryColumnDTO> _customCategoryColumns;
        private ObservableCollection<Entities.MonScriptReturnParameter> _returnParameters;
        private string _uniqueId;
        /// <summary>
        /// Incremented by each LoadData call. A load whose token no longer matches after its await
        /// knows a newer load has started, and it discards its results.
        /// </summary>
        private int _loadOperationToken;
        private bool _isLoading;
        /// <summary>
        /// True only inside LoadData. Both selection setters and CleanupIncompatibleParameters
        /// check it, so loading a stored kind or type never prompts the user or removes parameters.
        /// </summary>
        private bool _suppressScriptTypeValidation;

        public MonScriptViewModel(
            IAssetManagementMonScriptService monScriptService,
            IAssetManagementCustomCategoryService customCategoryService,
            IMessageManager messageManager)
        {
            _monScriptService = monScriptService;
            _customCategoryService = customCategoryService;
            _messageManager = messageManager;

            // Offers every value of the kind enum, each labelled with the text from
            // GetDescription.
            ScriptKinds = Enum.GetValues(typeof(MonScriptKind)).Cast<MonScriptKind>().ToDictionary(x => x, f => f.GetDescription());
            // Only these two script types are offered. A stored type outside this dictionary is
            // mapped to the enum's default value by LoadData.
            ScriptTypes = new Dictionary<MonScriptType, string>();
            ScriptTypes.Add(MonScriptType.PreDefined, LocalizedStrings.MonScriptViewModel_ScriptTypePreDefined);
            ScriptTypes.Add(MonScriptType.Disabled, LocalizedStrings.MonScriptViewModel_ScriptTypeDisabled);

            // Created up front because LoadData calls Clear on them without checking for null.
            DeletedParameters = new List<Entities.MonScriptParameter>();
            DeletedReturnParameters = new List<Entities.MonScriptReturnParameter>();
            Parameters = new ObservableCollection<Entities.MonScriptParameter>();
            ReturnParameters = new ObservableCollection<Entities.MonScriptReturnParameter>();
            CustomCategoryColumns = new ObservableCollection<AssetManagementCustomCategoryColumnDTO>();
        }

        #region Properties

        public MonScriptDTO MonScriptModel
        {
            get => _monScriptModel;
            set => Set(ref _monScriptModel, value);
        }

        public Dictionary<MonScriptKind, string> ScriptKinds
        {
            get => _scriptKinds;
            set => Set(ref _scriptKinds, value);
        }

        public Dictionary<MonScriptType, string> ScriptTypes
        {
            get => _scriptTypes;
            set => Set(ref _scriptTypes, value);
        }

        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        public MonScriptKind SelectedScriptKind
        {
            get => _selectedScriptKind;
            set
            {
                // Returning on an unchanged value keeps a redundant binding update from triggering
                // the confirmation dialog.
                if (_selectedScriptKind == value)
                    return;

                // During loading the value is applied directly, with no prompt, no cleanup and no
                // AreAdvancedParametersSupported notification; LoadData raises that notification
                // itself.
                if (_suppressScriptTypeValidation)
                {
                    Set(ref _selectedScriptKind, value);
                    return;
                }

                // Checks the new kind against the current type. If the user declines, the field
                // keeps the old kind and nothing is removed.
                if (ValidateScriptTypeChange(_selectedScriptType, value))
                {
                    Set(ref _selectedScriptKind, value);
                    // Cleanup reads the backing fields, so it must run after Set has stored the
                    // new kind.
                    CleanupIncompatibleParameters();
                    NotifyOfPropertyChange(nameof(AreAdvancedParametersSupported));
                }
            }
        }

        public MonScriptType SelectedScriptType
        {
            get => _selectedScriptType;
            set
            {
                if (_selectedScriptType == value)
                    return;

                if (_suppressScriptTypeValidation)
                {
                    Set(ref _selectedScriptType, value);
                    return;
                }

                // Mirrors the kind setter: the proposed type is checked together with the current
                // kind.
                if (ValidateScriptTypeChange(value, _selectedScriptKind))
                {
                    Set(ref _selectedScriptType, value);
                    CleanupIncompatibleParameters();
                    NotifyOfPropertyChange(nameof(AreAdvancedParametersSupported));
                }
            }
        }

        /// <summary>
        /// Computed from both selections, so it raises no change event of its own; the setters and
        /// LoadData notify for it explicitly.
        /// </summary>
        public bool AreAdvancedParametersSupported =>
            ScriptTypeSupportHelper.SupportsAdvancedParameters(SelectedScriptType, SelectedScriptKind);

        public string Script
        {
            get => _script;
            set
            {
                // Set returns true only on a real change, so the hint is re-evaluated only when
                // the text differs.
                if (Set(ref _script, value))
                {
                    NotifyOfPropertyChange(nameof(IsExitMissing));
                }
            }
        }

        public bool IsExitMissing
        {
            get
            {
                // An empty or whitespace-only script shows no hint.
                if (string.IsNullOrWhiteSpace(_script))
                {
                    return false;
                }

                // Looks for Exit as a whole word, ignoring case. For example, "exit 0" counts as
                // present, while "$ExitCode" alone does not, because the letter after "Exit"
                // blocks the word boundary, so the hint appears.
                return !Regex.IsMatch(_script, @"\bExit\b", RegexOptions.IgnoreCase);
            }
        }

        public string ExitMissingHintText => LocalizedStrings.MonScriptViewModel_ExitMissingHint;

        public string Description
        {
            get => _description;
            set => Set(ref _description, value);
        }

        public int ExitCodeSuccess
        {
            get => _exitCodeSuccess;
            set => Set(ref _exitCodeSuccess, value);
        }

        public int ExitCodeWarning
        {
            get => _exitCodeWarning;
            set => Set(ref _exitCodeWarning, value);
        }

        public int ExitCodeError
        {
            get => _exitCodeError;
            set => Set(ref _exitCodeError, value);
        }

        public bool IsSelfHeal
        {
            get => _isSelfHeal;
            set => Set(ref _isSelfHeal, value);
        }

        public string SelfHealingScript
        {
            get => _selfHealingScript;
            set => Set(ref _selfHealingScript, value);
        }

        public int SelfHealingExitCodeSuccess
        {
            get => _selfHealingExitCodeSuccess;
            set => Set(ref _selfHealingExitCodeSuccess, value);
        }

        public int SelfHealingExitCodeError
        {
            get => _selfHealingExitCodeError;
            set => Set(ref _selfHealingExitCodeError, value);
        }

        public string ThirdPartyIdentifier
        {
            get => _thirdPartyIdentifier;
            set => Set(ref _thirdPartyIdentifier, value);
        }

        public string ArticleCode
        {
            get => _articleCode;
            set => Set(ref _articleCode, value);
        }

        public string UniqueId
        {
            get => _uniqueId;
            set => Set(ref _uniqueId, value);
        }

        public ObservableCollection<Entities.MonScriptParameter> Parameters
        {
            get => _parameters;
            set => Set(ref _parameters, value);
        }

        public ObservableCollection<AssetManagementCustomCategoryColumnDTO> CustomCategoryColumns
        {
            get => _customCategoryColumns;
            set => Set(ref _customCategoryColumns, value);
        }

        public ObservableCollection<Entities.MonScriptReturnParameter> ReturnParameters
        {
            get => _returnParameters;
            set => Set(ref _returnParameters, value);
        }

        public bool IsLoading 
        {
            get => _isLoading;
            private set => Set(ref _isLoading, value);
        }

        #endregion

        #region Delete Cache

        /// <summary>
        /// Filled by CleanupIncompatibleParameters with removed parameters that have a positive
        /// I3D, and emptied by every LoadData that reaches the reset or fill step.
        /// </summary>
        public List<Entities.MonScriptParameter> DeletedParameters { get; set; }

        public List<Entities.MonScriptReturnParameter> DeletedReturnParameters { get; set; }

        #endregion

        public async Task LoadData(MonScriptDTO script)
        {
            // The token is taken before anything else, so any later call makes this one stale.
            int loadToken = Interlocked.Increment(ref _loadOperationToken);
            _suppressScriptTypeValidation = true;

            try
            {
                // A null argument is replaced with a new DTO, so the property copies below and
                // SaveDataToModel always have an object to work with.
                MonScriptModel = script ?? new MonScriptDTO();

                Name = MonScriptModel.Name;
                // All kind values are keys, so this normally yields the stored kind itself. The
                // lookup pattern falls back to the default key when nothing matches.
                SelectedScriptKind = ScriptKinds.FirstOrDefault(x => x.Key == MonScriptModel.ScriptKind).Key;
                // If the stored type is neither PreDefined nor Disabled, FirstOrDefault returns a
                // default pair, and its Key is the enum's default value.
                SelectedScriptType = ScriptTypes.FirstOrDefault(x => x.Key == MonScriptModel.ScriptType).Key;
                // Needed because the setters, running under suppression, skip this notification.
                NotifyOfPropertyChange(nameof(AreAdvancedParametersSupported));
                Script = MonScriptModel.Script;
                Description = MonScriptModel.Description;
                ExitCodeSuccess = MonScriptModel.ExitCodeSuccess;
                ExitCodeWarning = MonScriptModel.ExitCodeWarning;
                ExitCodeError = MonScriptModel.ExitCodeError;
                IsSelfHeal = MonScriptModel.IsSelfHeal;
                SelfHealingScript = MonScriptModel.SelfHealingScript;
                SelfHealingExitCodeSuccess = MonScriptModel.SelfHealingExitCodeSuccess;
                SelfHealingExitCodeError = MonScriptModel.SelfHealingExitCodeError;
                ThirdPartyIdentifier = MonScriptModel.ThirdPartyIdentifier;
                ArticleCode = MonScriptModel.ArticleCode;
                UniqueId = MonScriptModel.UniqueId;

                // An I3D of 0 makes no service calls. It empties all collections so nothing from a
                // previously loaded script remains, and IsLoading is never touched.
                if (MonScriptModel.I3D == 0)
                {
                    Parameters.Clear();
                    ReturnParameters.Clear();
                    DeletedParameters.Clear();
                    DeletedReturnParameters.Clear();
                    CustomCategoryColumns.Clear();
                    return;
                }

                // The helper receives a setter for IsLoading and is disposed when the block ends,
                // whether by normal completion, the stale-token return or an exception.
                using (var helper = IsLoadingHelper.Set(x => IsLoading = x))
                {
                    // All three requests start before any await, so they run concurrently. The
                    // parameter filters are limited to this script's I3D, while the column request
                    // uses a default filter.
                    var parametersTask = _monScriptService.GetScriptParametersByFilter(new MonScriptParameterFilter
                    {
                        ScriptI3Ds = MonScriptModel.I3D.ObjectToList()
                    });
                    var returnParametersTask = _monScriptService.GetScriptReturnParametersByFilter(new MonScriptReturnParameterFilter
                    {
                        ScriptI3Ds = MonScriptModel.I3D.ObjectToList()
                    });
                    var columnsTask = _customCategoryService.GetAssetManagementCustomCategoryColumnsByFilter(
                        new AssetManagementCustomCategoryColumnFilter()
                    );

                    // If any request faults, the exception surfaces here, the collections are left
                    // unchanged, and the finally block still clears the suppression flag.
                    await Task.WhenAll(parametersTask, returnParametersTask, columnsTask);

                    // A newer LoadData began while this one was waiting, so its data wins and
                    // these results are dropped without touching the collections.
                    if (loadToken != _loadOperationToken)
                    {
                        return;
                    }

                    // The existing collections are cleared and refilled instead of replaced, so
                    // bindings keep their instances. Each DTO is wrapped in a new entity object.
                    Parameters.Clear();
                    parametersTask.Result
                        .Select(x => new Entities.MonScriptParameter(x))
                        .ToList()
                        .ForEach(Parameters.Add);

                    ReturnParameters.Clear();
                    returnParametersTask.Result
                        .Select(x => new Entities.MonScriptReturnParameter(x))
                        .ToList()
                        .ForEach(ReturnParameters.Add);

                    // Pending deletions belong to the previously edited state, so they are
                    // discarded once fresh data has arrived.
                    DeletedParameters.Clear();
                    DeletedReturnParameters.Clear();
                    // A null response or null Data becomes an empty list, leaving the column
                    // collection empty.
                    var columns = columnsTask.Result?.Data ?? new List<AssetManagementCustomCategoryColumnDTO>();
                    // The collection is only null if the public setter was given null. In that
                    // case a new collection is built from the columns.
                    if (CustomCategoryColumns == null)
                    {
                        CustomCategoryColumns = columns.ToObservableCollection();
                    }
                    else
                    {
                        CustomCategoryColumns.Clear();
                        foreach (var c in columns)
                        {
                            CustomCategoryColumns.Add(c);
                        }
                    }
                }
            }
            finally
            {
                // Runs on every exit path, including the new-script return, the stale-token return
                // and exceptions, so later user changes are validated again.
                _suppressScriptTypeValidation = false;
            }
        }

        /// <summary>
        /// Writes into the DTO that LoadData stored and returns that same instance. Until LoadData
        /// has run, MonScriptModel is null and the first assignment throws. The parameter
        /// collections and the Deleted lists are not copied into the DTO.
        /// </summary>
        public MonScriptDTO SaveDataToModel()
        {
            MonScriptModel.Name = Name;
            MonScriptModel.ScriptKind = SelectedScriptKind;
            MonScriptModel.ScriptType = SelectedScriptType;
            MonScriptModel.Script = Script;
            MonScriptModel.Description = Description;
            MonScriptModel.ExitCodeSuccess = ExitCodeSuccess;
            MonScriptModel.ExitCodeWarning = ExitCodeWarning;
            MonScriptModel.ExitCodeError = ExitCodeError;
            MonScriptModel.IsSelfHeal = IsSelfHeal;
            MonScriptModel.SelfHealingScript = SelfHealingScript;
            MonScriptModel.SelfHealingExitCodeSuccess = SelfHealingExitCodeSuccess;
            MonScriptModel.SelfHealingExitCodeError = SelfHealingExitCodeError;
            MonScriptModel.ThirdPartyIdentifier = ThirdPartyIdentifier;
            MonScriptModel.ArticleCode = ArticleCode;
            MonScriptModel.UniqueId = UniqueId;

            return MonScriptModel;
        }

        #region Helper

        /// <summary>
        /// Returns true when the proposed type and kind combination would remove nothing, or when
        /// the user confirms. It only reports the outcome; the caller decides whether to apply the
        /// change and clean up.
        /// </summary>
        private bool ValidateScriptTypeChange(MonScriptType scriptType, MonScriptKind scriptKind)
        {
            // This guard makes the method return true on its own, even though the setters already
            // bypass it while loading.
            if (_suppressScriptTypeValidation)
            {
                return true;
            }

            var incompatibleParameters = GetIncompatibleParameters(scriptType, scriptKind);
            var returnParametersToRemove = GetReturnParametersToRemove(scriptType, scriptKind);

            // No parameters would be removed, allow the change
            if (!incompatibleParameters.Any() && !returnParametersToRemove.Any())
            {
                return true;
            }

            // Build warning message
            var message = LocalizedStrings.MonScriptViewModel_ScriptTypeChangeWarningMessage + Environment.NewLine;

            if (incompatibleParameters.Any())
            {
                // Each parameter is listed by its display name, falling back to its parameter name
                // when the display name is null.
                var paramNames = string.Join(", ", incompatibleParameters.Select(p => p.DisplayName ?? p.ParameterName));
                message += Environment.NewLine + LocalizedStrings.MonScriptViewModel_InputParametersLabel + paramNames;
            }

            if (returnParametersToRemove.Any())
            {
                // Without advanced support every return parameter goes, so only their count is
                // shown. For example, three return parameters would produce the localized text
                // formatted with 3.
                if (!ScriptTypeSupportHelper.SupportsAdvancedParameters(scriptType, scriptKind))
                {
                    // All return parameters will be removed
                    message += Environment.NewLine + string.Format(LocalizedStrings.MonScriptViewModel_AllReturnParameters, returnParametersToRemove.Count);
                }
                else
                {
                    var returnParamNames = string.Join(", ", returnParametersToRemove.Select(p => p.DisplayName + "(" + p.ParameterName + ")"));
                    message += Environment.NewLine + LocalizedStrings.Script_ReturnParameter + ": " + returnParamNames;
                }
            }

            message += Environment.NewLine + LocalizedStrings.MonScriptViewModel_ScriptTypeChangeConfirmation;

            // Shows a Yes/No warning. Only Yes allows the change; No or any other result keeps the
            // current selection.
            var result = _messageManager.Show(message, LocalizedStrings.MonScriptViewModel_ScriptTypeChangeWarningTitle,
                System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Warning);

            return result == System.Windows.MessageBoxResult.Yes;
        }

        /// <summary>
        /// Input parameters are affected only when the proposed combination lacks advanced support.
        /// Then every FromList or FromCustomCategory parameter is returned, and parameters of any
        /// other value type are kept.
        /// </summary>
        private List<Entities.MonScriptParameter> GetIncompatibleParameters(MonScriptType scriptType, MonScriptKind scriptKind)
        {
            if (Parameters == null)
                return new List<Entities.MonScriptParameter>();

            var isAdvanced = ScriptTypeSupportHelper.SupportsAdvancedParameters(scriptType, scriptKind);

            // In Basic/Disabled mode, any FromList or FromCustomCategory parameter would be removed
            if (!isAdvanced)
            {
                return Parameters
                    .Where(p => p.ValueType == MonScriptParameterValueType.FromList || p.ValueType == MonScriptParameterValueType.FromCustomCategory)
                    .ToList();
            }

            return new List<Entities.MonScriptParameter>();
        }

        /// <summary>
        /// Without advanced support every return parameter is returned for removal. With advanced
        /// support, or when there are none, the list is empty.
        /// </summary>
        private List<Entities.MonScriptReturnParameter> GetReturnParametersToRemove(MonScriptType scriptType, MonScriptKind scriptKind)
        {
            if (ReturnParameters == null || !ReturnParameters.Any())
                return new List<Entities.MonScriptReturnParameter>();

            var isAdvanced = ScriptTypeSupportHelper.SupportsAdvancedParameters(scriptType, scriptKind);

            // In Basic/Disabled mode, all return parameters would be removed
            if (!isAdvanced)
            {
                return ReturnParameters.ToList();
            }

            return new List<Entities.MonScriptReturnParameter>();
        }

        /// <summary>
        /// Works on the already-applied selection fields, so it must be called after the setter has
        /// stored the confirmed value.
        /// </summary>
        private void CleanupIncompatibleParameters()
        {
            if (_suppressScriptTypeValidation)
            {
                return;
            }

            // Remove incompatible input parameters
            var incompatibleParameters = GetIncompatibleParameters(_selectedScriptType, _selectedScriptKind);
            // The loop runs over a separate list built by ToList, so removing items from
            // Parameters inside it does not disturb the enumeration.
            foreach (var param in incompatibleParameters)
            {
                // Only parameters with a positive I3D go into DeletedParameters. Ones with an I3D
                // of zero or less are simply dropped from the collection.
                if (param.I3D > 0)
                    DeletedParameters.Add(param);
                Parameters.Remove(param);
            }

            // Remove return parameters that are not supported
            var returnParametersToRemove = GetReturnParametersToRemove(_selectedScriptType, _selectedScriptKind);
            // Return parameters follow the same rule: positive I3D entries are recorded for
            // deletion, and the entry is then removed from ReturnParameters.
            foreach (var param in returnParametersToRemove)
            {
                if (param.I3D > 0)
                    DeletedReturnParameters.Add(param);
                ReturnParameters.Remove(param);
            }
        }

        #endregion
    }
}
