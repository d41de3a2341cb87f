/*
 * Backs a dialog that edits one custom category column together with its settings. The constructor
 * seeds a placeholder model so bindings have something to read. Initialize must then be awaited:
 * it loads the real column's settings from the category service, fills the list of field types and
 * swaps in the real model. Save writes the column first, puts the server's reply back into the
 * model, then saves the model's settings and closes the screen with a true result. When the model
 * reports a replaced Column, the view model reassigns its own ColumnModel so the view re-reads it.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Interfaces.CustomCategory;
using TaldaLia.Bradefen.WebServices.Entities.CustomCategory;
using DevExpress.Mvvm;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.Settings.CustomCategoryColumnSettings
{
    public sealed class CustomCategoryColumnSettingsManagementViewModel : Screen
    {
        private readonly IMessageManager _messageManager;
        private Entities.CustomCategoryColumnDataTypeModel _columnModel;
        private ObservableCollection<AssetManagementCustomCategoryFieldType> _dataKinds;

        public CustomCategoryColumnSettingsManagementViewModel(IMessageManager messageManager)
        {
            // Placeholder built from an empty column DTO and an empty settings list, so
            // ColumnModel.Column can be read, for example by CanSave, before Initialize runs.
            ColumnModel = new Entities.CustomCategoryColumnDataTypeModel(new Entities.AssetManagementCustomCategoryColumn(new AssetManagementCustomCategoryColumnDTO()), new System.Collections.Generic.List<AssetManagementCustomCategorySettingDTO>());
            _messageManager = messageManager;
            DisplayName = LocalizedStrings
                .CustomCategoryColumnSettingsManagementViewModel_CustomCategoryColumnSettingsManagementViewModel_FeldVerwaltung;
            InitCommands();
        }

        public void InitCommands()
        {
            // CanSave gates the command, keeping it disabled while the column name is null, empty
            // or whitespace.
            SaveCommand = new AsyncCommand(Save, CanSave);
        }

        public async Task Initialize(Entities.AssetManagementCustomCategoryColumn column)
        {
           // HasI3D is only ever switched on here; a column with an id of zero or less leaves it
           // at its current value.
           if (column.I3D>0)
            {
                HasI3D = true;
            }
            
            // Loads only the settings that belong to this column by filtering on its single id.
            var customCategorySettings = await IoC.Get<IAssetManagementCustomCategoryService>().GetAssetManagementCustomCategorySettingsByFilter(new Bradefen.Interfaces.CustomCategory.Filter.AssetManagementCustomCategorySettingFilter()
            {
                ColumnI3Ds = new System.Collections.Generic.List<int>()
                {
                    column.I3D
                }
            });

            // A load error is shown to the user, but initialization carries on and builds the
            // model from whatever Data the result holds.
            if (customCategorySettings.IsError)
            {
                _messageManager.ShowError(string.Format(LocalizedStrings.CustomCategoryColumnSettingsManagementViewModel_Initialize_FolgenderFehlerIstBeimLadenDerEinstellungenAufgetreten01, System.Environment.NewLine, customCategorySettings.Message), LocalizedStrings.CustomCategoryColumnSettingsManagementViewModel_Initialize_EinstellungenLadenFehlgeschlagen, MessageBoxButton.OK, MessageBoxImage.Error);
            }

            // Offers every value of the field type enum as a selectable data kind.
            DataKinds = new ObservableCollection<AssetManagementCustomCategoryFieldType>(System.Enum.GetValues(typeof(AssetManagementCustomCategoryFieldType)).Cast<AssetManagementCustomCategoryFieldType>());
            // Assigning through the property moves the change subscription from the placeholder to
            // the new model.
            ColumnModel = new Entities.CustomCategoryColumnDataTypeModel(column, customCategorySettings.Data);
        }

        public async Task Save()
        {
            // The column is saved on its own, wrapped in a one-item list, before any settings are
            // touched.
            Result<System.Collections.Generic.List<AssetManagementCustomCategoryColumnDTO>> result = await IoC.Get<IAssetManagementCustomCategoryService>().SaveOrUpdateAssetManagementCustomCategoryColumns(
                new System.Collections.Generic.List<AssetManagementCustomCategoryColumnDTO>() {
                    ColumnModel.Column.ToDTO()
                });
            if (result.IsError)
            {
                _messageManager.ShowError(result.Message, DisplayName, MessageBoxButton.OK, MessageBoxImage.Error);
                // On failure the message is shown under the screen's title, the settings are not
                // saved and the screen stays open.
                return;
            }
            // The first column of the server's reply replaces the edited one, so the settings save
            // that follows works with the column as the server returned it.
            ColumnModel.Column = new Entities.AssetManagementCustomCategoryColumn(result.Data?.FirstOrDefault());

            await ColumnModel.Save();
            // Closing with true marks the dialog as accepted; this point is reached only after the
            // column save reported no error.
            await this.TryCloseAsync(true);
        }

        public Entities.CustomCategoryColumnDataTypeModel ColumnModel
        {
            get => _columnModel;
            set
            {
                // Detaching from the old model before attaching to the new one keeps only the
                // current model subscribed, so a replaced model no longer triggers anything here.
                if (_columnModel != null)
                {
                    _columnModel.PropertyChanged -= ColumnModelOnPropertyChanged;
                }
                _columnModel = value;
                if (_columnModel != null)
                {
                    _columnModel.PropertyChanged += ColumnModelOnPropertyChanged;
                }
                NotifyOfPropertyChange(() => ColumnModel);
            }
        }

        private bool CanSave()
        {
            return !string.IsNullOrWhiteSpace(ColumnModel.Column.Name);
        }

        private void ColumnModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Only a replaced Column matters; changes to other model properties are ignored.
            if (propertyChangedEventArgs.PropertyName != nameof(Entities.CustomCategoryColumnDataTypeModel.Column))
            {
                return;
            }

            // Setting ColumnModel to null and back raises two ColumnModel notifications, so
            // bindings on nested paths such as ColumnModel.Column.Name re-read the new column
            // object. The setter unsubscribes and then resubscribes the same model, so the handler
            // stays attached exactly once.
            Entities.CustomCategoryColumnDataTypeModel backup = ColumnModel;
            ColumnModel = null;
            ColumnModel = backup;
        }

        public ObservableCollection<AssetManagementCustomCategoryFieldType> DataKinds
        {
            get => _dataKinds;
            set
            {
                if (Equals(value, _dataKinds))
                {
                    return;
                }

                _dataKinds = value;
                NotifyOfPropertyChange(() => DataKinds);
            }
        }

        private bool _hasI3D;
        public bool HasI3D
        {
            get => _hasI3D;
            set
            {
                if (value == _hasI3D)
                {
                    return;
                }

                _hasI3D = value;
                NotifyOfPropertyChange(() => HasI3D);
            }
        }

        public ICommand SaveCommand { get; set; }
    }
}
