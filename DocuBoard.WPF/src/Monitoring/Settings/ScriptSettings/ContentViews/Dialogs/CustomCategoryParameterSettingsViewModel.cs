/*
 * Dialog view model for picking a custom category column for a script parameter. Initialize stores
 * the parameter, column list and callback, and seeds the selection from the parameter. It builds
 * distinct object kind and field type lists, then preselects the kind and type of the currently
 * assigned column. Every assignment to either filter reruns ApplyFilters, which rebuilds
 * FilteredColumns and keeps or clears the selected column depending on whether it is still listed.
 * Save writes the selection back to the parameter, reports it through the callback and closes with
 * true; it is enabled only while a column is selected.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Interfaces.CustomCategory;
using DevExpress.Mvvm;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.Entities;
using DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings.Entities;

namespace DocuBoard.WPF.Views.Monitoring.Settings.ScriptSettings.ContentViews.Dialogs
{
    /// <summary>
    /// The ViewModel of <see cref="CustomCategoryParameterSettingsView"/>
    /// </summary>
    public sealed class CustomCategoryParameterSettingsViewModel : Screen
    {
        #region fields

        private ICustomCategoryColumnParameter? _monScriptParameter;
        private ObservableCollection<AssetManagementCustomCategoryObjectKind>? _objectKinds;
        private ObservableCollection<AssetManagementCustomCategoryFieldType>? _fieldTypes;

        private IEnumerable<AssetManagementCustomCategoryColumn>? _columns;
        private ObservableCollection<AssetManagementCustomCategoryColumn>? _filteredColumns;

        private AssetManagementCustomCategoryObjectKind? _selectedObjectKind;
        private AssetManagementCustomCategoryFieldType? _selectedFieldType;
        private int? _selectedColumnI3D;

        /// <summary>
        /// Last non-null selection, kept so a column hidden by a filter is reselected once it
        /// reappears. Example: column 7 selected; a kind filter excludes it, so the selection
        /// becomes null; clearing the filter lists 7 again and it is reselected.
        /// </summary>
        private int? _selectedColumnI3DUnfiltered;

        /// <summary>
        /// Callback that receives the chosen column id on save.
        /// </summary>
        private Action<int>? _setter;

        #endregion

        #region ctor

        public CustomCategoryParameterSettingsViewModel()
        {
            DisplayName = LocalizedStrings.CustomCategoryParameterSettingsViewModel_EigenesFeldSuchen;
            InitCommands();
        }

        #endregion
        
        #region methods
        
        public void InitCommands()
        {
            // CanSave gates the command, so saving is possible only with a selected column.
            SaveCommand = new AsyncCommand(Save, CanSave);
        }

        public Task Initialize(ObservableCollection<AssetManagementCustomCategoryColumn>? customCategoryColumns, ICustomCategoryColumnParameter? param, Action<int>? setter)
        {
            _monScriptParameter = param;
            _columns = customCategoryColumns;
            _selectedColumnI3D = param?.AssetManagementCustomCategoryColumnI3D;
            _setter = setter;

            // Runs with whatever filters are set; on a fresh instance both are null, so
            // FilteredColumns holds every column.
            ApplyFilters();

            FieldTypes = new ObservableCollection<AssetManagementCustomCategoryFieldType>(_columns.Select(x=>x.DataKind).Distinct().ToList());
            ObjectKinds = new ObservableCollection<AssetManagementCustomCategoryObjectKind>(_columns.Select(x=>x.ObjectKind).Distinct().ToList());

            // Without a column id on the parameter, no filter is preselected.
            if (_selectedColumnI3D == null)
            {
                return Task.CompletedTask;
            }

            // If the id is not in the list, the filters stay unset and the list stays unfiltered.
            var col = _columns.FirstOrDefault(x => x.I3D == _selectedColumnI3D.Value);

            if (col == null)
            {
                return Task.CompletedTask;
            }

            // Each assignment reruns ApplyFilters; the matching column survives both filters, so
            // its id stays selected.
            SelectedObjectKind = col.ObjectKind;
            SelectedFieldType = col.DataKind;

            return Task.CompletedTask;
        }
        
        private void ApplyFilters()
        {
            // Captures the current selection before filtering may clear it.
            if (_selectedColumnI3D.HasValue)
            {
                _selectedColumnI3DUnfiltered = _selectedColumnI3D.Value;
            }
            
            var query = _columns;

            // Filters combine with AND; a null filter does not restrict.
            if (SelectedObjectKind != null)
            {
                query = query.Where(c => c.ObjectKind == SelectedObjectKind);
            }

            if (SelectedFieldType != null)
            {
                query = query.Where(c => c.DataKind == SelectedFieldType);
            }

            // A new collection replaces the old one on each run.
            FilteredColumns = new ObservableCollection<AssetManagementCustomCategoryColumn>(query);

            if (!_selectedColumnI3DUnfiltered.HasValue)
            {
                return;
            }
            
            // All returns true on an empty list, so no matching columns clears the selection.
            bool notInAllowedAnymore = FilteredColumns.All(x => x.I3D != _selectedColumnI3DUnfiltered.Value);

            if (notInAllowedAnymore)
            {
                SelectedColumnI3D = null;
            }
            else
            {
                SelectedColumnI3D = _selectedColumnI3DUnfiltered.Value;
            }
        }

        public async Task Save()
        {
            // Writes the same backing field that SelectedColumnI3D exposes.
            _monScriptParameter.AssetManagementCustomCategoryColumnI3D = _selectedColumnI3D;

            if (SelectedColumnI3D.HasValue)
            {
                // The callback runs only with a value; a null callback is skipped.
                _setter?.Invoke(SelectedColumnI3D.Value);
            }

            // Closes with a true result so the caller can tell Save from dismissal.
            await TryCloseAsync(true);
        }
        
        private bool CanSave()
        {
            return SelectedColumnI3D.HasValue;
        }

        #endregion

        #region properties

        public ObservableCollection<AssetManagementCustomCategoryObjectKind>? ObjectKinds
        {
            get => _objectKinds;
            set => Set(ref _objectKinds, value);
        }

        public ObservableCollection<AssetManagementCustomCategoryFieldType>? FieldTypes
        {
            get => _fieldTypes;
            set => Set(ref _fieldTypes, value);
        }

        public ObservableCollection<AssetManagementCustomCategoryColumn>? FilteredColumns
        {
            get => _filteredColumns;
            set => Set(ref _filteredColumns, value);
        }

        public AssetManagementCustomCategoryObjectKind? SelectedObjectKind
        {
            get => _selectedObjectKind;
            set
            {
                // ApplyFilters runs even when Set finds the value unchanged.
                Set(ref _selectedObjectKind, value);
                ApplyFilters();
            }
        }

        public AssetManagementCustomCategoryFieldType? SelectedFieldType
        {
            get => _selectedFieldType;
            set
            {
                Set(ref _selectedFieldType, value);
                ApplyFilters();
            }
        }

        public int? SelectedColumnI3D
        {
            get => _selectedColumnI3D;
            // Changing the selected column does not refilter; ApplyFilters picks up the new id on
            // its next run.
            set => Set(ref _selectedColumnI3D, value);
        }

        public ICommand SaveCommand { get; set; }
        #endregion
    }
}
