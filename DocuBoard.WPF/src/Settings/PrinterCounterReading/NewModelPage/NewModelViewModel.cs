/*
 * Dialog view model that collects the fields for a new printer counter model and sends it to the
 * printer counter service. On success it appends the stored model to the caller's collection.
 * Saving needs model name, article code, manufacturer name, manufacturer OID and serial number OID
 * to be non-null; device name OID and description are optional. Each property setter only stores
 * the value and raises change notification. The dialog closes with true after a successful save
 * and with false on close.
 */
using DevExpress.Mvvm;
using DevExpress.Spreadsheet;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.PrinterCount;
using DocuBoard.Contracts.Bradefen.PrinterCounter;
using DocuBoard.DataObjects;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard.PrinterCounter;
using System.Windows;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Settings.PrinterCounterReading.NewModelPage
{
    public class NewModelViewModel :Screen
    {
        private string _newModelName;
        private string _newArticleCode;
        private string _newManufacturerOID;
        private string _newManufactorerName;
        private string _newSerialNumberOID;
        private string _newDeviceNameOID;
        private string _newDescription;

        /// <summary>
        /// The caller's model list, shared by reference, so models added here appear in the
        /// caller's collection.
        /// </summary>
        private ObservableCollection<PrinterCounterModel> _settingModel;

        public NewModelViewModel(ObservableCollection<PrinterCounterModel> Models)
        {
            DisplayName = LocalizedStrings.NewModelViewModel_NewModelViewModel_NeuesModellErstellen;
            SettingModel = Models;
            InitCommands();
        }

        private void InitCommands()
        {
            this.SaveCommand = new AsyncCommand(Save, CanSave);
            this.CloseCommand = new DelegateCommand(Close);
        }

        private async Task Save()
        {
            // Same five checks as CanSave. Only null fails, so empty or whitespace text is
            // accepted and sent.
            if (NewModelName != null &&
                NewArticleCode != null &&
                NewManufactorerName != null &&
                NewManufacturerOID != null &&
                NewSerialNumberOID != null)
            {
                // Built from the dialog fields. The model added to the list later comes from the
                // DTO the service returns, not from this object.
                var newModel = new PrinterCounterModelDTO
                {
                    I3D = 0,
                    ModelName = NewModelName,
                    ManufacturerName = NewManufactorerName,
                    ArticleCode = NewArticleCode,
                    ManufacturerOID = NewManufacturerOID,
                    SerialNumberOID = NewSerialNumberOID,
                    DeviceNameOID = NewDeviceNameOID,
                    Description = NewDescription
                };
                // The single DTO is sent as a list, and the first returned item is taken as the
                // saved model.
                var newModelResult = await IoC.Get<IPrinterCounterService>().SaveOrUpdatePrinterCounterModels(newModel.ObjectToList());
                // An error result shows a message and keeps the dialog open.
                if (newModelResult.IsError)
                {
                    MessageBox.Show(LocalizedStrings.NewModelViewModel_Save_FehlerBeimHinzufügenEinesNeuenModells);
                    return;
                }

                // An empty result still closes the dialog with true, just without adding a model.
                var newDto = newModelResult.Data.FirstOrDefault();
                if (newDto != null)
                {
                    SettingModel.Add(new PrinterCounterModel(newDto));
                }
                await TryCloseAsync(true);
            }
        }

        private void Close()
        {
            TryCloseAsync(false);
        }

        /// <summary>
        /// Mirrors the guard in Save, so the command is disabled while any required field is null.
        /// </summary>
        private bool CanSave()
        {
            if (NewModelName != null && NewArticleCode != null && NewManufactorerName != null && NewManufacturerOID != null && NewSerialNumberOID != null)
            {
                return true;
            }
            return false;
        }

        public ICommand SaveCommand { get; private set; }
        public ICommand CloseCommand { get; private set; }
        public ICommand AutofillCommand { get; private set; }

        public ObservableCollection<PrinterCounterModel> SettingModel
        {
            get { return _settingModel; }
            set
            {
                _settingModel = value;
                NotifyOfPropertyChange(() => SettingModel);
            }

        }

        public string NewManufactorerName
        {
            get { return _newManufactorerName; }
            set
            {
                _newManufactorerName = value;
                NotifyOfPropertyChange(() => NewManufactorerName);
            }
        }

        public string NewModelName
        {
            get { return _newModelName; }
            set
            {
                _newModelName = value;
                NotifyOfPropertyChange(() => NewModelName);
            }
        }

        public string NewSerialNumberOID
        {
            get { return _newSerialNumberOID; }
            set
            {
                _newSerialNumberOID = value;
                NotifyOfPropertyChange(() => NewSerialNumberOID);
            }
        }

        public string NewDescription
        {
            get { return _newDescription; }
            set
            {
                _newDescription = value;
                NotifyOfPropertyChange(() => NewDescription);
            }
        }

        public string NewManufacturerOID
        {
            get { return _newManufacturerOID; }
            set
            {
                _newManufacturerOID = value;
                NotifyOfPropertyChange(() => NewManufacturerOID);
            }
        }

        public string NewArticleCode
        {
            get { return _newArticleCode; }
            set
            {
                _newArticleCode = value;
                NotifyOfPropertyChange(() => NewArticleCode);
            }
        }

        public string NewDeviceNameOID
        {
            get { return _newDeviceNameOID; }
            set
            {
                _newDeviceNameOID = value;
                NotifyOfPropertyChange(() => NewDeviceNameOID);
            }
        }
    }
}
