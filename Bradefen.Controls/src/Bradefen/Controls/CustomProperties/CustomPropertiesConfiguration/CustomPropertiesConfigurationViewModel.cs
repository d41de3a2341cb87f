/*
 * Manages the custom property definitions of one object, identified by object kind and I3D,
 * through the connector. Load fetches the definitions, wraps each in a CustomPropertyViewModel and
 * subscribes to its InvalidReasonsChanged, so the preview grid is rebuilt whenever validity
 * changes. Removals take effect in the list at once but are only queued; Save first deletes the
 * queued stored properties, then sends the changed ones, then reloads everything. Load must run
 * before the commands, because Properties stays null until then.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Bradefen.Controls.CustomProperties.CustomPropertiesConfiguration.ComboBoxEditor;
using Bradefen.Controls.CustomProperties.CustomPropertiesGrid;
using Bradefen.Controls.Interfaces;
using Bradefen.Core;
using Bradefen.Core.Mvvm;
using Bradefen.Data.WebServices.Administration.Customization;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Administration.Customization;
using DevExpress.Mvvm;

namespace Bradefen.Controls.CustomProperties.CustomPropertiesConfiguration
{
    public class CustomPropertiesConfigurationViewModel : BindableBase
    {
        public CustomPropertyViewModel SelectedProperty
        {
            get => _selectedProperty;
            set => SetProperty(ref _selectedProperty, value, () => SelectedProperty);
        }

        public BradefenObservableCollection<CustomPropertyViewModel> Properties
        {
            get => _properties;
            set => SetProperty(ref _properties, value, () => Properties);
        }

        public Dictionary<CustomizationDataTypes, string> DataTypes
        {
            get => _dataTypes;
            set => SetProperty(ref _dataTypes, value, () => DataTypes);
        }

        public bool ShowPreview
        {
            get => _showPreview;
            set => SetProperty(ref _showPreview, value, () => ShowPreview);
        }

        public CustomPropertiesGridViewModel PreviewViewModel
        {
            get => _previewViewModel;
            set => SetProperty(ref _previewViewModel, value, () => PreviewViewModel);
        }

        public DelegateCommand AddPropertyCommand { get; }
        public AsyncCommand RemovePropertyCommand { get; }
        public AsyncCommand EditComboBoxSelectionCommand { get; }

        public readonly ICustomPropertiesConfigurationDialogManager DialogManager;
        private readonly ICustomPropertiesConfigurationConnector _connector;
        private readonly BradefenObjectKindNumeric _objectKind;
        private readonly int _objectI3D;
        private CustomPropertyViewModel _selectedProperty;
        private BradefenObservableCollection<CustomPropertyViewModel> _properties;
        /// <summary>
        /// Properties removed in the UI but not yet deleted on the server; SavePropertiesToDelete
        /// drains it and skips entries with I3D 0.
        /// </summary>
        private IList<CustomPropertyViewModel> _propertiesToDelete;
        private bool _showPreview;
        private Dictionary<CustomizationDataTypes, string> _dataTypes;
        private CustomPropertiesGridViewModel _previewViewModel;

        public CustomPropertiesConfigurationViewModel(ICustomPropertiesConfigurationConnector connector, ICustomPropertiesConfigurationDialogManager dialogManager, BradefenObjectKindNumeric objectKind, int objectI3D)
        {
            Guard.NotNull(connector, nameof(connector));
            Guard.NotNull(dialogManager, nameof(dialogManager));
            Guard.NotInvalidEnum(objectKind, nameof(objectKind));
            Guard.NotNegative(objectI3D, nameof(objectI3D));

            _connector = connector;
            DialogManager = dialogManager;
            _objectKind = objectKind;
            _objectI3D = objectI3D;
            AddPropertyCommand = new DelegateCommand(AddProperty);
            // Removal is only offered while a property is selected.
            RemovePropertyCommand = new AsyncCommand(RemoveProperty, () => SelectedProperty != null);
            EditComboBoxSelectionCommand = new AsyncCommand(EditComboBoxSelection);

            // Display labels for each selectable data type, keyed by the enum value.
            DataTypes = new Dictionary<CustomizationDataTypes, string>
            {
                { CustomizationDataTypes.EncryptedText, "Verschlüsselt" },
                { CustomizationDataTypes.Boolean, "Logischer Term (ja/nein)" },
                { CustomizationDataTypes.File, "Datei" },
                { CustomizationDataTypes.Image, "Bild" },
                { CustomizationDataTypes.Float, "Gleitkommazahl" },
                { CustomizationDataTypes.Int, "Ganzzahl" },
                { CustomizationDataTypes.Date, "Datum" },
                { CustomizationDataTypes.Text, "Text" },
                { CustomizationDataTypes.Hyperlink, "Hyperlink" },
                { CustomizationDataTypes.ComboBox, "Auswahl" },
            };

            _propertiesToDelete = new List<CustomPropertyViewModel>();
        }

        private void AddProperty()
        {
            // A new property is tied to this object's kind and I3D and is visible by default.
            var viewModel = new CustomPropertyViewModel(new ModuleCustomPropertyDTO
            {
                ObjectI3D = _objectI3D,
                ObjectKind = _objectKind,
                IsVisible = true
            }, false);

            Properties.Add(viewModel);

            // The preview is not rebuilt here; it picks up the new property once its
            // InvalidReasonsChanged fires.
            viewModel.InvalidReasonsChanged += PropertyOnInvalidReasonsChanged;
        }

        private void PropertyOnInvalidReasonsChanged(object sender, EventArgs e)
        {
            UpdatePreview();
        }

        private async Task RemoveProperty()
        {
            // Captured once so the awaits below keep working on the same instance even if the
            // selection changes meanwhile.
            var property = SelectedProperty;
            _propertiesToDelete.Add(property);
            Properties.Remove(property);

            UpdatePreview();

            // A property with I3D 0 has no stored values to check; it stays queued, and
            // SavePropertiesToDelete skips it.
            if (property.I3D == 0)
            {
                return;
            }

            // Wenn bereits Werte zu diesem Zusatzfeld hinterlegt sind müssen diese vorher gelöscht werden.
            // Folgende Abfrage weißt darauf hin und bittet um Bestätigung ob diese gelöscht werden sollen:

            var values = await _connector.GetModuleCustomPropertyValues(new CustomPropertyValueFilter()
            {
                CustomPropertyI3D = property.I3D
            });

            // A null or empty result means no stored values, so the removal stands without asking.
            if (values?.Any() != true)
            {
                return;
            }

            var message = $"Für das Zusatzfeld {property.Name} wurden bereits {values.Count} Werte angelegt.{Environment.NewLine}" +
                          "Soll das Feld und alle Werte wirklich gelöscht werden?";

            var result = await DialogManager.ShowMessageBox("Werte vorhanden", message, new[]
            {
                "Ja, Feld löschen", "Nein"
            });

            // A result of 1 undoes the removal: the property leaves the delete queue and is
            // appended to the end of Properties, not put back at its old position; its event
            // handler was never detached.
            if (result == 1)
            {
                _propertiesToDelete.Remove(property);
                Properties.Add(property);

                UpdatePreview();
            }
        }

        private async Task EditComboBoxSelection()
        {
            // The dialog writes accepted values straight into SelectedProperty, so nothing remains
            // to do after the await.
            var dialogViewModel = new CustomPropertiesConfigurationComboBoxSelectionEditorViewModel(SelectedProperty);
            await DialogManager.ShowComboBoxSelectionEditor(dialogViewModel);
        }

        public async Task Load()
        {
            // Handlers are detached from the old view models so they no longer trigger
            // UpdatePreview after being discarded.
            if (Properties != null && Properties.Any())
            {
                // Event lösen
                foreach (var property in Properties)
                {
                    property.InvalidReasonsChanged -= PropertyOnInvalidReasonsChanged;
                }
            }

            Properties?.Clear();

            var properties = await _connector.GetModuleCustomProperties(new CustomPropertyFilter
            {
                ObjectI3D = _objectI3D,
                ObjectKind = _objectKind
            });

            // Every loaded property gets the same handler that AddProperty attaches, keeping the
            // preview in step with validity.
            Properties = new BradefenObservableCollection<CustomPropertyViewModel>(properties.Select(f =>
            {
                var viewModel = new CustomPropertyViewModel(f, false);
                viewModel.InvalidReasonsChanged += PropertyOnInvalidReasonsChanged;
                return viewModel;
            }));

            UpdatePreview();
        }

        private void UpdatePreview()
        {
            // Don't try to generate datatypes for invalid properties, instead show grid to insert mandatory information first
            var validProperties = Properties
                .Where(f => !f.InvalidReasons.Any())
                .Select(f =>
                {
                    var viewModel = new CustomPropertyViewModel(f.GetUpdatedDTO(true), true);
                    viewModel.ValueViewModel = new CustomPropertyValueViewModel(viewModel.GetUpdatedDTO(false));

                    return viewModel;
                })
                .ToList();

            PreviewViewModel = new CustomPropertiesGridViewModel()
            {
                Properties = new ObservableCollection<CustomPropertyViewModel>(validProperties)
            };
        }

        public bool CanSave()
        {
            // Save is allowed only when no property reports an invalid reason; an empty list
            // counts as savable.
            return !Properties.SelectMany(f => f.InvalidReasons).Any();
        }

        public async Task Save()
        {
            if (!CanSave())
            {
                // Each invalid property is listed by name, or by its zero-based position when the
                // name is blank; for example, a nameless third property appears as "Zusatzfeld 2".
                var message = "Die Zusatzfelder können nicht gespeichert werden, weil Informationen fehlen:" + Environment.NewLine + Environment.NewLine +
                              string.Join(Environment.NewLine, Properties.Where(f => f.InvalidReasons.Count != 0)
                                  .Select(f => $"{(string.IsNullOrWhiteSpace(f.Name) ? "Zusatzfeld " + Properties.IndexOf(f) : f.Name)}: {string.Join(",", f.InvalidReasons)}"));

                await DialogManager.ShowMessageBox("Speichern nicht möglich!", message, System.Windows.MessageBoxButton.OK);
                return;
            }

            // Erst löschen, dann speichern
            await SavePropertiesToDelete();

            // Only properties flagged HasChanges are sent; Load then refetches, which rebuilds the
            // view models and clears their change state.
            await _connector.SaveModuleCustomProperties(Properties.Where(f => f.HasChanges).Select(f => f.GetUpdatedDTO(false)).ToList(), _objectKind,
                _objectI3D);

            await Load();
        }

        private async Task SavePropertiesToDelete()
        {
            if (_propertiesToDelete == null || !_propertiesToDelete.Any())
            {
                return;
            }

            // Unsaved properties (I3D 0) never reached the server, so only stored ones are sent
            // for removal.
            var i3Ds = _propertiesToDelete.Where(f => f.I3D != 0).Select(f => f.I3D).ToList();

            if (i3Ds.Any())
            {
                await _connector.RemoveProperties(i3Ds);
            }

            // The queue is cleared only after RemoveProperties completes; if that call throws, the
            // entries remain for the next Save.
            _propertiesToDelete.Clear();
        }
    }
}
