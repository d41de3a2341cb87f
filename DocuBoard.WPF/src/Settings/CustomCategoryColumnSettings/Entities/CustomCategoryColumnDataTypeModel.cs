/*
 * Holds the kind-specific settings being edited for one custom category column and writes them
 * back through the custom category service. The constructor picks values by setting name ("Items",
 * "AllowCustomInput", "IsThreeState", "MaskType") according to the column's DataKind, and the view
 * edits them through the bound properties and the add and remove commands. For RadioGroup columns,
 * every change to the item list or to an item's text rebuilds a preview control. A DataKind change
 * on the column resets the default value and the list. Save replaces all stored settings of the
 * column with the current ones.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using TaldaLia.Bradefen.WebServices.Entities.CustomCategory;
using Caliburn.Micro;
using Bradefen.Interfaces.CustomCategory;
using Bradefen.Interfaces.CustomCategory.Filter;
using DevExpress.Mvvm;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Views.DynamicLayoutControl.ViewModel;

namespace DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings.Entities
{
    public class CustomCategoryColumnDataTypeModel : PropertyChangedBase
    {
        private AssetManagementCustomCategoryColumn _column;
        private ObservableCollection<StringWrapper> _items;
        private string _allowCustomInput;
        private string _isThreeState;
        private FrameworkElement _radioGroup;
        private StringWrapper _selectedItem;
        private StringWrapper _selectedComboBoxItem;
        private bool _allowDecimal;
        private string _maskType;

        public CustomCategoryColumnDataTypeModel(AssetManagementCustomCategoryColumn column,
            List<AssetManagementCustomCategorySettingDTO> settings)
        {
            // The collection and its handler must exist before the loading loop below, so each
            // loaded entry gets its change subscription and, for RadioGroup, the preview is built.
            Items = new ObservableCollection<StringWrapper>();
            Items.CollectionChanged += ItemsOnCollectionChanged;

            Column = column;
            // Only DataKind changes are acted on; see ColumnOnPropertyChanged.
            Column.PropertyChanged += ColumnOnPropertyChanged;

            if (Column.DataKind == AssetManagementCustomCategoryFieldType.RadioGroup|| Column.DataKind == AssetManagementCustomCategoryFieldType.ComboBox)
            {
                // Each setting named "Items" becomes one entry in list order, and duplicates are
                // kept; every Add rebuilds the RadioGroup preview, so n items cause n rebuilds.
                foreach (var setting in settings.Where(x => x.Name == "Items"))
                {
                    Items.Add(new StringWrapper(setting.Value));
                }
            }

            if (Column.DataKind == AssetManagementCustomCategoryFieldType.ComboBox)
            {
                // Stays null when no such setting exists, unlike IsThreeState below, which falls
                // back to a value.
                AllowCustomInput = settings.FirstOrDefault(x => x.Name == "AllowCustomInput")?.Value;
            }

            if (Column.DataKind == AssetManagementCustomCategoryFieldType.Bool)
            {
                // A missing setting becomes "False", the text of false.ToString().
                IsThreeState = settings.FirstOrDefault(x => x.Name == "IsThreeState")?.Value ?? false.ToString();
            }

            if (Column.DataKind == AssetManagementCustomCategoryFieldType.Number)
            {
                // AllowDecimal is assigned first because its setter rewrites MaskType; the next
                // line then stores the raw value. For example, "Float" gives true and "Float", a
                // missing setting gives false and "Int", and "Int" gives false and "Int".
                AllowDecimal = settings.FirstOrDefault(x => x.Name == "MaskType")?.Value == "Float";
                MaskType = settings.FirstOrDefault(x => x.Name == "MaskType")?.Value ?? "Int";
            }

            InitCommands();
        }

        private void ItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            // The preview is rebuilt before new entries are wired, using the collection's current
            // contents.
            UpdateRadioGroupControls();

            if (notifyCollectionChangedEventArgs.NewItems != null)
            {
                foreach (StringWrapper StringWrapper in notifyCollectionChangedEventArgs.NewItems)
                {
                    StringWrapper.PropertyChanged += StringObjectOnPropertyChanged;
                }
            }

            if (notifyCollectionChangedEventArgs.OldItems != null)
            {
                foreach (StringWrapper StringWrapper in notifyCollectionChangedEventArgs.OldItems)
                {
                    StringWrapper.PropertyChanged -= StringObjectOnPropertyChanged;
                }
            }
        }

        /// <summary>
        /// Any property change of an entry, such as editing its text, rebuilds the preview.
        /// </summary>
        private void StringObjectOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            UpdateRadioGroupControls();
        }

        private void UpdateRadioGroupControls()
        {
            if (Column.DataKind == AssetManagementCustomCategoryFieldType.RadioGroup)
            {
                // The control is built from the current entry values in order, and assigning it
                // raises RadioGroup's change notification so the view shows the new control.
                RadioGroup = DynamicFieldKind.RadioGroup(Items.Select(x => x.Value).ToArray()).CreateControl("None");
            }
        }

        public void InitCommands()
        {
            AddCommand = new DelegateCommand(AddItem);
            RemoveCommand = new DelegateCommand(RemoveItem);
        }

        private void AddItem()
        {
            // The new blank entry goes through CollectionChanged, so it is subscribed and, for
            // RadioGroup, shown in the preview.
            Items.Add(new StringWrapper(""));
        }

        public void RemoveItem()
        {
            // Without a selection the command does nothing.
            if (SelectedItem == null)
                return;

            Items.Remove(SelectedItem);
        }

        private void ColumnOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (propertyChangedEventArgs.PropertyName == "DataKind")
            {
                DataKindChanged();
                // Raised after the reset so bindings on the Column object itself are re-evaluated
                // for the new kind.
                NotifyOfPropertyChange(() => Column);
            }
        }

        /// <summary>
        /// Builds the list by kind: ComboBox adds AllowCustomInput plus one entry per item,
        /// RadioGroup adds one per item, Bool adds IsThreeState, Number adds MaskType, and any
        /// other kind adds nothing. For example, a ComboBox with items "A" and "B" yields three
        /// settings. All existing settings of the column are deleted before the new ones are saved,
        /// so settings from an earlier kind or from removed items do not remain. If the save fails
        /// after the delete, the column is left without settings.
        /// </summary>
        public async Task Save()
        {
            List<AssetManagementCustomCategorySettingDTO> settings = new List<AssetManagementCustomCategorySettingDTO>();

            if (Column.DataKind == AssetManagementCustomCategoryFieldType.ComboBox)
            {
                settings.Add(new AssetManagementCustomCategorySettingDTO
                {
                    ColumnI3D = Column.I3D,
                    Value = AllowCustomInput,
                    Name = "AllowCustomInput",
                });
            }

            if (Column.DataKind == AssetManagementCustomCategoryFieldType.RadioGroup || Column.DataKind == AssetManagementCustomCategoryFieldType.ComboBox)
            {
                foreach (var stringWrapper in Items)
                {
                    settings.Add(new AssetManagementCustomCategorySettingDTO
                    {
                        Value = stringWrapper.Value,
                        ColumnI3D = Column.I3D,
                        Name = "Items",
                    });
                }
            }

            if (Column.DataKind == AssetManagementCustomCategoryFieldType.Bool)
            {
                settings.Add(new AssetManagementCustomCategorySettingDTO
                {
                    ColumnI3D = Column.I3D,
                    Value = IsThreeState,
                    Name = "IsThreeState",
                });
            }

            if (Column.DataKind == AssetManagementCustomCategoryFieldType.Number)
            {
                settings.Add(new AssetManagementCustomCategorySettingDTO
                {
                    ColumnI3D = Column.I3D,
                    Value = MaskType,
                    Name = "MaskType",
                });
            }

            // settings für diesen column entfernen

            await IoC.Get<IAssetManagementCustomCategoryService>().DeleteAssetManagementCustomCategorySettings(new AssetManagementCustomCategorySettingFilter
            {
                ColumnI3Ds = new List<int>() {Column.I3D},
            });

            // save das setting
            await IoC.Get<IAssetManagementCustomCategoryService>().SaveOrUpdateAssetManagementCustomCategorySettings(settings);
        }

        /// <summary>
        /// Both are assigned in InitCommands; calling it again replaces them.
        /// </summary>
        public ICommand AddCommand { get; set; }
        public ICommand RemoveCommand { get; set; }

        public StringWrapper SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                if (Equals(value, _selectedItem))
                    return;
                _selectedItem = value;
                NotifyOfPropertyChange(nameof(SelectedItem));
            }
        }

        /// <summary>
        /// Preview control built by UpdateRadioGroupControls; it stays null for other kinds.
        /// </summary>
        public FrameworkElement RadioGroup
        {
            get { return _radioGroup; }
            set
            {
                if (Equals(value, _radioGroup))
                    return;
                _radioGroup = value;
                NotifyOfPropertyChange(nameof(RadioGroup));
            }
        }

        /// <summary>
        /// Runs after the column's DataKind has already changed. Image defaults become null and all
        /// other kinds become empty text. IsThreeState, MaskType and AllowDecimal keep their
        /// values, and Save writes only the settings that match the new kind. Because
        /// ColumnOnPropertyChanged reacts only to DataKind, writing DefaultValue here does not
        /// re-enter this method.
        /// </summary>
        private void DataKindChanged()
        {
            Column.DefaultValue = "";

            if(Column.DataKind == AssetManagementCustomCategoryFieldType.Image) Column.DefaultValue = null;
            
            Items.Clear();
            AllowCustomInput = "";

        }

        public AssetManagementCustomCategoryColumn Column
        {
            get { return _column; }
            set
            {
                if (Equals(value, _column)) return;
                _column = value;
                NotifyOfPropertyChange(nameof(Column));
            }
        }

        public ObservableCollection<StringWrapper> Items
        {
            get { return _items; }
            set
            {
                if (Equals(value, _items)) return;
                _items = value;
                NotifyOfPropertyChange(nameof(Items));
            }
        }

        public StringWrapper SelectedComboBoxItem
        {
            get { return _selectedComboBoxItem; }
            set
            {
                if (Equals(value, _selectedComboBoxItem)) return;
                _selectedComboBoxItem = value; 
                // The chosen entry's text becomes the column's default value, before the change
                // notification is raised.
                Column.DefaultValue = value.Value;
                NotifyOfPropertyChange(nameof(SelectedComboBoxItem));
            }
        }

        /// <summary>
        /// Kept as text and saved verbatim by Save; DataKindChanged resets it to an empty string.
        /// </summary>
        public string AllowCustomInput
        {
            get { return _allowCustomInput; }
            set
            {
                if (value == _allowCustomInput) return;
                _allowCustomInput = value;
                NotifyOfPropertyChange(nameof(AllowCustomInput));
            }
        }

        /// <summary>
        /// Kept as text, "False" when it was not stored, and saved verbatim for Bool columns.
        /// </summary>
        public string IsThreeState
        {
            get { return _isThreeState; }
            set
            {
                if (value == _isThreeState) return;
                _isThreeState = value;
                NotifyOfPropertyChange(nameof(IsThreeState));
            }
        }

        
        /// <summary>
        /// Keeps MaskType in step: true sets "Float" and false sets "Int", but only when the value
        /// actually changes.
        /// </summary>
        public bool AllowDecimal
        {
            get { return _allowDecimal; }
            set
            {
                if (value == _allowDecimal) return;
                _allowDecimal = value;
                if (value)
                {
                    MaskType = "Float";
                }
                else
                {
                    MaskType = "Int";
                }
                NotifyOfPropertyChange(nameof(AllowDecimal));
            }
        }

        /// <summary>
        /// Raw text that Save stores as the "MaskType" setting for Number columns.
        /// </summary>
        public string MaskType
        {
            get { return _maskType; }
            set
            {
                if (value == _maskType) return;
                _maskType = value;
                NotifyOfPropertyChange(nameof(MaskType));
            }
        }
    }
}
