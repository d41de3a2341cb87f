/*
 * Backs the PowerShell check editor, including an optional self-healing script. On create it makes
 * an empty check with a ten-minute interval. On edit it rebuilds the check input, and also the
 * self-heal input when stored self-healing JSON exists. FillFormCommand opens a script picker
 * filtered by PowerShell and device class. After the dialog is confirmed, it copies the chosen
 * script, exit codes and name into the check, then loads the script's parameters and return
 * parameters from the script service. The base class receives the self-heal input only while
 * EnableSelfHeal is true, and CanSave stops at the first failed rule and reports it in
 * WarningText.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Core.Extensions;
using Bradefen.Interfaces.DocuBoard.MonScripts;
using Bradefen.Interfaces.RMMMonitoring;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Other;
using DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings;
using DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Entities;
using DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings.Entities;
using Newtonsoft.Json;
using RMM.Checks.Shared.Entities.PowershellCheck;
using Zenvirix.MVVM.Util.Implementations.Manager;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts;
using TaldaLia.Bradefen.WebServices.Entities.CustomCategory;
using Bradefen.Interfaces.CustomCategory.Filter;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Checks.PowershellCheck {
    public class MonPowershellCheckEditViewModel : MonCheckEditBaseViewModel {
        #region Private Field

        /// <summary>
        /// Script service received through the constructor; FillForm uses it to look up parameters
        /// and return parameters for the chosen script.
        /// </summary>
        private readonly IAssetManagementMonScriptService _monScriptService;
        private MonPowershellCheckInput _checkInput;
        private bool _enableSelfHeal;
        private MonPowershellSelfHealingInput _selfHealInput;
        private ObservableCollection<AssetManagementCustomCategoryColumn> _customCategoryColumns;

        #endregion

        #region Ctor

        public MonPowershellCheckEditViewModel(IAssetManagementMonScriptService monScriptService) {
            _monScriptService = monScriptService;
            InitCommands();
        }

        #endregion

        #region Commands

        public ICommand FillFormCommand { get; set; }

        #endregion

        #region Binding Fields

        public MonPowershellCheckInput CheckInput {
            get => _checkInput;
            set => Set(ref _checkInput, value);
        }
        /// <summary>
        /// Every assignment replaces SelfHealInput: true gives a new empty input and discards
        /// earlier values, false sets it to null. FillForm and OnInitEdit therefore fill
        /// SelfHealInput only after setting this to true.
        /// </summary>
        public bool EnableSelfHeal {
            get => _enableSelfHeal;
            set {
                Set(ref _enableSelfHeal, value);
                SelfHealInput = value ? new MonPowershellSelfHealingInput() : null;
            }
        }
        public MonPowershellSelfHealingInput SelfHealInput {
            get => _selfHealInput;
            set => Set(ref _selfHealInput, value);
        }
        public ObservableCollection<AssetManagementCustomCategoryColumn> CustomCategoryColumns {
            get => _customCategoryColumns;
            set => Set(ref _customCategoryColumns, value);
        }

        #endregion

        #region Overrides

        protected override string CheckName => "PowerShell Check";

        protected override MonCheckInputBase MonCheckInput => CheckInput;

        /// <summary>
        /// While self-heal is off the base gets null even if SelfHealInput holds an object, as it
        /// does right after OnInitCreate.
        /// </summary>
        protected override MonSelfHealingInputBase MonSelfHealInput => EnableSelfHeal ? SelfHealInput : null;

        #endregion

        #region private methods

        private void InitCommands() {
            FillFormCommand = new AsyncCommand(FillForm);
        }

        private async Task FillForm() {
            var scriptViewModel = IoC.Get<SelectScriptViewModel>();
            MonScriptKind? scriptKind = MonScriptKind.PowerShell;
            // With no device class the type stays null. Server and VMServer map to
            // MonScriptType.Server, and any other class maps to Workstation.
            MonScriptType? scriptType = deviceClass == null ? (MonScriptType?)null : deviceClass == Devices.Server || deviceClass == Devices.VMServer
                ? MonScriptType.Server
                : MonScriptType.Workstation;
            await scriptViewModel.Initialize(scriptKind, scriptType);
            
            WindowSettings windowSettings = WindowSettings.WithSize(980, 602, 500, 300);

            bool? isDialogCommitted = await IoC.Get<IWindowManager>().ShowDialogAsync(scriptViewModel, settings: windowSettings);
            // Only a committed result of true continues; null or false returns with the check
            // unchanged.
            if (isDialogCommitted != true) {
                return;
            }
            // Started without waiting, so the column list may arrive after the fields below are
            // already filled.
            GetCustomCategoryColumns();
            // The selected tree item must be a ScriptTreeItemViewModel; the cast throws for any
            // other type.
            var monScript = ((Settings.ScriptSettings.Models.Tree.ScriptTreeItemViewModel)scriptViewModel.SelectedTreeItem).MonScript;
            CheckInput.Script = monScript.Script;
            CheckInput.ExitCodeError = monScript.ExitCodeError;
            CheckInput.ExitCodeWarning = monScript.ExitCodeWarning;
            CheckInput.ExitCodeSuccess = monScript.ExitCodeSuccess;
            CheckInput.MonScript = new MonScript(monScript);
            CheckInput.DeviceI3D = deviceI3D;

            // Setting this first creates a fresh SelfHealInput, so the assignments below land in a
            // new object. When the script has no self-heal part, SelfHealInput becomes null.
            EnableSelfHeal = monScript.IsSelfHeal;
            if (monScript.IsSelfHeal) {
                SelfHealInput.Script = monScript.SelfHealingScript;
                // The self-heal input reuses the check script's success and error codes, not
                // separate ones.
                SelfHealInput.ExitCodeSuccess = monScript.ExitCodeSuccess;
                SelfHealInput.ExitCodeError = monScript.ExitCodeError;
            }

            Check.Name = monScript.Name;
            // Parameters are resolved for this script and device. Each parameter's DefaultValue
            // becomes its starting value, and the earlier parameter list is replaced.
            var parameters = await _monScriptService.GetScriptParametersByFilterResolved(new MonScriptParameterResolvedFilter {
                MonScriptParameterFilter = new MonScriptParameterFilter {ScriptI3Ds = monScript.I3D.ObjectToList()},
                ObjectI3D = deviceI3D
            });
            CheckInput.Parameters = parameters.Select(
                x => new MonPowershellCheckInputParameter {
                    Value = x.DefaultValue,
                    DisplayName = x.DisplayName,
                    IsRequired = x.IsRequired,
                    ParameterName = x.ParameterName,
                    ValueType = x.ValueType.ToCheckInputValueType(),
                    AssetManagementCustomCategoryColumnI3D = x.AssetManagementCustomCategoryColumnI3D
                }).ToObservableCollection();
            
            // Return parameters are fetched for the same script and device; unlike input
            // parameters, they carry no value.
            var returnParameters = await _monScriptService.GetScriptReturnParametersByFilter(
                new MonScriptReturnParameterFilter {
                    ScriptI3Ds = monScript.I3D.ObjectToList(),
                    ObjectI3D = deviceI3D
                });
            CheckInput.ReturnParameters = returnParameters.Select(x => new MonPowershellCheckInputReturnParameter {
                DisplayName = x.DisplayName,
                ParameterName = x.ParameterName,
                ValueType = x.ValueType.ToCheckReturnValueType(),
                AssetManagementCustomCategoryColumnI3D = x.AssetManagementCustomCategoryColumnI3D
            }).ToObservableCollection();
        }

        #endregion

        #region protected methods

        /// <summary>
        /// SelfHealInput is created up front, but EnableSelfHeal stays false, so MonSelfHealInput
        /// returns null until self-heal is enabled, and enabling replaces this object.
        /// </summary>
        protected override void OnInitCreate() {
            Check = new MonCheck(MonCheckType.PowershellCheck, MonCheckInterval.TenMinutes);
            CheckInput = new MonPowershellCheckInput();

            SelfHealInput = new MonPowershellSelfHealingInput();
        }

        /// <summary>
        /// This method is async void: callers cannot await it, and an exception from the service is
        /// not seen by them. When result.Data is null, the column list is left as it was.
        /// </summary>
        private async void GetCustomCategoryColumns() {
            // Requests columns with a filter that sets only Include to Table, then wraps each
            // returned DTO in a bindable column.
            Result<List<AssetManagementCustomCategoryColumnDTO>> result = await IoC
                .Get<IAssetManagementCustomCategoryService>().GetAssetManagementCustomCategoryColumnsByFilter(
                    new AssetManagementCustomCategoryColumnFilter() {
                        Include = AssetManagementCustomCategoryColumnFilterInclude.Table
                    });
            var columns = result.Data;
            if (columns == null) {
                return;
            }
            CustomCategoryColumns =
                new ObservableCollection<AssetManagementCustomCategoryColumn>(
                    columns.Select(x => new AssetManagementCustomCategoryColumn(x)));
        }

        public override void OnInitEdit() {
            CheckInput = new MonPowershellCheckInput();
            GetCustomCategoryColumns();
            // DeviceI3D is set before FromRmmEntity fills the rest of the input from the stored
            // JSON.
            CheckInput.DeviceI3D = deviceI3D;
            CheckInput.FromRmmEntity(JsonConvert.DeserializeObject<PowershellCheckInput>(Check.CheckInput));
            SelfHealInput = new MonPowershellSelfHealingInput();
            // An empty or whitespace SelfHealingInput leaves self-heal off, with an empty input
            // that is never passed to the base.
            if (string.IsNullOrWhiteSpace(Check.SelfHealingInput)) {
                return;
            }
            // Setting this to true creates yet another new input, which the stored self-healing
            // JSON then fills.
            EnableSelfHeal = true;
            SelfHealInput.FromRmmEntity(JsonConvert.DeserializeObject<PowershellSelfHealingInput>(Check.SelfHealingInput));
        }

        protected override bool CanSave() {
            if (string.IsNullOrWhiteSpace(CheckInput.Script)) {
                WarningText = LocalizedStrings.MonPowershellCheckEditViewModel_CanSave_DasSkriptMussBefülltSein;
                return false;
            }

            // All three exit codes must be pairwise distinct: 2, 1, 0 passes, while 1, 1, 0 fails.
            if (CheckInput.ExitCodeError == CheckInput.ExitCodeWarning ||
                CheckInput.ExitCodeError == CheckInput.ExitCodeSuccess ||
                CheckInput.ExitCodeWarning == CheckInput.ExitCodeSuccess) {
                WarningText = LocalizedStrings.MonPowershellCheckEditViewModel_CanSave_DieExitCodesMüssenSichUnterscheiden;
                return false;
            }

            if (EnableSelfHeal && string.IsNullOrWhiteSpace(SelfHealInput.Script)) {
                WarningText = LocalizedStrings.MonPowershellCheckEditViewModel_CanSave_DasSelfHealingSkriptMussBefülltSein;
                return false;
            }

            // Self-heal only has error and success codes, so only that pair is compared.
            if (EnableSelfHeal && SelfHealInput.ExitCodeError == SelfHealInput.ExitCodeSuccess) {
                WarningText = LocalizedStrings.MonPowershellCheckEditViewModel_CanSave_DieSelfHealingExitCodesMüssenSichUnterscheiden;
                return false;
            }

            // Each parameter marked required needs a non-blank value; optional parameters may stay
            // empty.
            if (CheckInput.Parameters.EmptyIfNull().Any(x => x.IsRequired && string.IsNullOrWhiteSpace(x.Value))) {
                WarningText = LocalizedStrings.MonPowershellCheckEditViewModel_CanSave_Alle_Pflichtfelder_müssen_befüllt_sein_;
                return false;
            }

            WarningText = LocalizedStrings.MonEditViewModel_CanSave_Dieser_Check_kann_hinzugefügt_oder_geändert_werden;
            return true;
        }

        #endregion
    }
}
