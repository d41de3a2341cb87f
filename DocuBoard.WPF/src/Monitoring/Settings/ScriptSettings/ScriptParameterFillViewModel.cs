/*
 * Holds the state for a dialog in which a value is filled in for each of a script's parameters.
 * Initialize must be called first. It sets the title, wraps each parameter in a fill model preset
 * to its default, flags whether any parameter is bound to a custom category column, and converts
 * the supplied column DTOs for display. ExecuteCommand closes the screen with a true result, which
 * the caller can read as confirmation.
 */
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Entities;
using DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Models;
using DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings.Entities;
using GarteRex.Common.Extensions;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings
{
    public class ScriptParameterFillViewModel : Screen
    {
        public ScriptParameterFillViewModel()
        {
            // TryCloseAsync(true) closes the screen with a positive dialog result; the filled
            // values are not checked here.
            ExecuteCommand = new AsyncCommand(async () => await TryCloseAsync(true));
        }

        public System.Windows.Input.ICommand ExecuteCommand { get; set; }
        private ObservableCollection<MonScriptParameterFillModel> _parameters;
        
        public ObservableCollection<MonScriptParameterFillModel> Parameters
        {
            get => _parameters;
            set => Set(ref _parameters, value);
        }
        
        private bool _hasCustomCategoryParameters;
        
        public bool HasCustomCategoryParameters
        {
            get => _hasCustomCategoryParameters;
            set => Set(ref _hasCustomCategoryParameters, value);
        }
        
        private ObservableCollection<AssetManagementCustomCategoryColumn> _customCategoryColumns;
        
        public ObservableCollection<AssetManagementCustomCategoryColumn> CustomCategoryColumns
        {
            get => _customCategoryColumns;
            set => Set(ref _customCategoryColumns, value);
        }

        public void Initialize(List<MonScriptParameter> parameters, string scriptName,
            List<TaldaLia.Bradefen.WebServices.Entities.CustomCategory.AssetManagementCustomCategoryColumnDTO> customCategoryColumns = null)
        {
            DisplayName = string.Format(Resources.LocalizedStrings.ScriptParameterFillViewModel_ParameterFür, scriptName);
            // Each fill model starts with the parameter's DefaultValue, so untouched fields keep
            // the default; a null parameters list makes Select throw.
            Parameters = parameters.Select(x => new MonScriptParameterFillModel
            {
                Parameter = x,
                Value = x.DefaultValue
            }).ToObservableCollection();
            // True as soon as one parameter has a non-null AssetManagementCustomCategoryColumnI3D;
            // an empty list gives false.
            HasCustomCategoryParameters = parameters.Any(x => x.AssetManagementCustomCategoryColumnI3D != null);
            // A null column list becomes an empty collection, so bindings never see null here.
            CustomCategoryColumns = customCategoryColumns?
                .Select(x => new AssetManagementCustomCategoryColumn(x))
                .ToObservableCollection() ?? [];
        }
    }
}
