/*
 * Backs a dialog that manages per-supplier PDF scan configurations. It loads the stored
 * configurations for the current mode from the connector and wraps each one in a
 * SupplierPdfScanConfigsDTOViewModel with its supplier account. Commands create, save, delete,
 * export and import these configurations. The first load skips example PDFs, so selecting a
 * configuration fetches its example PDF separately. New items come from NewConfigItem, which adds
 * the item to Configs and selects it, and every caller that then uses
 * SelectedSupplierPdfScanConfigsDTOViewModel relies on that order.
 */
using Bradefen.Controls.Loading;
using Bradefen.Controls.PasswordManager.Dialogs;
using Bradefen.Controls.PdfScanning.Controls;
using Bradefen.Controls.ReceiptDocumentsImport.Interfaces;
using Bradefen.Controls.ReceiptDocumentsImport.ViewModels;
using Bradefen.Data.WebServices.Accounts;
using Bradefen.Interfaces.Accounts;
using Bradefen.Interfaces.Sales.Receipts.SupplierReceiptDocuments;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI;
using DevExpress.Xpf.Core;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace Bradefen.Controls.ReceiptDocumentsImport.Dialogs
{
    /// <summary>
    /// The two IViewModelWithLoading members at the end of the class hold the busy state that the
    /// Loading(...) scopes in LoadAllConfigs and LoadExamplePdf work through.
    /// </summary>
    public class SearchwordManagementDialogViewModel : ViewModelBase, IViewModelWithLoading
    {
        #region Members
        private readonly IReceiptDocumentsConnector _connector;
        private readonly IReceiptDocumentsDialogs _dialogs;

        /// <summary>
        /// Chooses which receipt kind LoadAllConfigs asks the connector for.
        /// </summary>
        private ReceiptDocumentsConnectorMode _mode;

        private ObservableCollection<SupplierPdfScanConfigsDTOViewModel> _configs;
        private SupplierPdfScanConfigsDTOViewModel _selectedSupplierPdfScanConfigsDTOViewModel;

        private bool _isPDFOpenEnabled;
        #endregion

        #region Properties
        public ICommand CloseDialogCommand { get; }
        public ICommand DeleteConfigCommand { get; }
        public ICommand SaveConfigCommand { get; }
        public ICommand NewConfigCommand { get; }
        public ICommand OpenSupplierSearchCommand { get; }
        /// <summary>
        /// Raised only by Close through CloseDialogCommand; with no subscriber, the
        /// null-conditional invoke does nothing.
        /// </summary>
        public event EventHandler CloseDialog;
        public ReceiptDocumentsConnectorMode Mode
        {
            get => _mode;
            set => SetProperty(ref _mode, value, nameof(Mode));
        }

        public ICommand RefreshPdfCommand { get; }
        public bool IsPDFOpenEnabled
        {
            get => _isPDFOpenEnabled;
            set => SetProperty(ref _isPDFOpenEnabled, value, nameof(IsPDFOpenEnabled));
        }
        public ObservableCollection<SupplierPdfScanConfigsDTOViewModel> Configs
        {
            get => _configs;
            set => SetProperty(ref _configs, value, nameof(Configs));
        }
        /// <summary>
        /// Setting the selection also starts the example-PDF fetch for the new item.
        /// </summary>
        public SupplierPdfScanConfigsDTOViewModel SelectedSupplierPdfScanConfigsDTOViewModel
        {
            get => _selectedSupplierPdfScanConfigsDTOViewModel;
            set
            {
                SetProperty(ref _selectedSupplierPdfScanConfigsDTOViewModel, value, nameof(SelectedSupplierPdfScanConfigsDTOViewModel));
                // The returned task is not awaited, so the setter returns before the example PDF
                // arrives.
                LoadExamplePdf();
            }
        }

        public ICommand ExportConfigCommand { get; }
        public ICommand ExportAllConfigsCommand { get; }
        public ICommand ImportConfigCommand { get; }
        #endregion

        #region Constructors
        /// <summary>
        /// Save, delete and export can only execute while a configuration is selected. With
        /// loadconfig false, no server fetch happens and Configs stays empty until items are added.
        /// </summary>
        public SearchwordManagementDialogViewModel(IReceiptDocumentsConnector connector, IReceiptDocumentsDialogs dialogs, ReceiptDocumentsConnectorMode mode, bool loadconfig = true)
        {
            _connector = connector;
            _dialogs = dialogs;
            Mode = mode;

            OpenSupplierSearchCommand = new DelegateCommand(OpenSupplierSearch);

            NewConfigCommand = new DelegateCommand(NewConfig);
            SaveConfigCommand = new AsyncCommand(SaveConfig, () => SelectedSupplierPdfScanConfigsDTOViewModel != null);
            DeleteConfigCommand = new AsyncCommand(DeleteConfig, () => SelectedSupplierPdfScanConfigsDTOViewModel != null);
            // RefreshPdf calls ScanPdf on PdfScannerConfigViewModel, so it also needs that object
            // and not just a selection.
            RefreshPdfCommand = new DelegateCommand(RefreshPdf, () => SelectedSupplierPdfScanConfigsDTOViewModel?.PdfScannerConfigViewModel != null);
            ExportConfigCommand = new AsyncCommand(ExportConfig, () => SelectedSupplierPdfScanConfigsDTOViewModel != null);
            ExportAllConfigsCommand = new AsyncCommand(ExportAllConfigs);
            ImportConfigCommand = new AsyncCommand(ImportConfig);
            // Configs must exist before LoadAllConfigs and NewConfigItem, because both add to it.
            Configs = new ObservableCollection<SupplierPdfScanConfigsDTOViewModel>();

            CloseDialogCommand = new DelegateCommand(Close);

            if (loadconfig)
            {
                // Started without awaiting, so the constructor returns while configurations are
                // still loading.
                LoadAllConfigs();
            }
        }

        /// <summary>
        /// Chains to the main constructor with loading enabled, then opens the given PDF bytes in a
        /// fresh, unsaved configuration.
        /// </summary>
        public SearchwordManagementDialogViewModel(IReceiptDocumentsConnector connector, IReceiptDocumentsDialogs dialogs, ReceiptDocumentsConnectorMode mode, byte[] pdf) : this(connector, dialogs, mode, true)
        {
            Mode = mode;

            NewConfigItem();

            // Relies on NewConfigItem having just selected the new item.
            SelectedSupplierPdfScanConfigsDTOViewModel.PdfScannerConfigViewModel.LoadPdf(new System.IO.MemoryStream(pdf));
        }
        #endregion

        #region Methods
        /// <summary>
        /// Lets the user pick a supplier for the selected configuration, then puts focus on its
        /// "Rechnungsnummer" field. A cancelled search or no selection leaves everything unchanged.
        /// </summary>
        private void OpenSupplierSearch()
        {
            SearchAccountViewModel vm = new SearchAccountViewModel(_connector, false, SearchAccountMode.Supplier, new List<AccountSearchItemDTO>());
            var result = _dialogs.ShowSearchAccountView(vm);

            if (!result)
            {
                return;
            }

            if (SelectedSupplierPdfScanConfigsDTOViewModel == null)
            {
                return;
            }

            // Takes the first picked account; if the search returned none, Supplier becomes null.
            SelectedSupplierPdfScanConfigsDTOViewModel.Supplier = vm.SelectedAccounts.FirstOrDefault();

            ConfigViewModel configViewModel = SelectedSupplierPdfScanConfigsDTOViewModel.PdfScannerConfigViewModel.Configs.FirstOrDefault(f => f.Name.Equals("Rechnungsnummer"));
            if (configViewModel == null)
            {
                return;
            }

            configViewModel.IsFocusedToSetData = true;
            // Resetting IsSuccess to null clears any earlier match result for this field before
            // the user enters data.
            configViewModel.IsSuccess = null;
        }

        /// <summary>
        /// Creates and selects a new item, then immediately runs its open-PDF command so the user
        /// chooses a file.
        /// </summary>
        private void NewConfig()
        {
            NewConfigItem();
            SelectedSupplierPdfScanConfigsDTOViewModel.PdfScannerConfigViewModel.OpenPdfCommand.Execute(null);
        }

        /// <summary>
        /// Null is passed as DTO, yet the next line reads SupplierPdfScanConfigsDTO.ReceiptKind, so
        /// the wrapper supplies a default DTO. Only fields whose names match the net, gross,
        /// freight or insurance captions of that kind get PageKind.Any; all other fields keep their
        /// defaults.
        /// </summary>
        private void NewConfigItem()
        {
            var viewModel = new SupplierPdfScanConfigsDTOViewModel(this, _connector, null);
            var kind = viewModel.SupplierPdfScanConfigsDTO.ReceiptKind;
            foreach (var config in viewModel.PdfScannerConfigViewModel.Configs)
            {
                if (config.Name.Equals(kind.GetNetSumCaption()) || config.Name.Equals(kind.GetGrossSumCaption()) || config.Name.Equals(kind.GetFreightCaption()) || config.Name.Equals(kind.GetInsuranceCaption()))
                {
                    config.RelativeToSearchTextViewModel.PageViewModel.PageKind = PageKind.Any;
                }
            }
            Configs.Add(viewModel);
            SelectedSupplierPdfScanConfigsDTOViewModel = viewModel;

            // Always true here, since the selection was just assigned a new, non-null item.
            IsPDFOpenEnabled = SelectedSupplierPdfScanConfigsDTOViewModel != null;
        }

        /// <summary>
        /// Saving is refused while no original PDF is loaded. Both CreatedDate and ChangedDate are
        /// set to the local time on every save, updates included.
        /// </summary>
        private async Task SaveConfig()
        {
            if (SelectedSupplierPdfScanConfigsDTOViewModel.PdfScannerConfigViewModel.OrginalPdf == null)
            {
                DXMessageBox.Show("Es wurde keine Konfigurations-PDF hinterlegt. Bitte wählen Sie eine PDF vor dem Speichern aus.", "Keine Konfigurations-PDF vorhanden", MessageBoxButton.OK);
                return;
            }

            var dto = SelectedSupplierPdfScanConfigsDTOViewModel.SaveToDTO();

            dto.CreatedDate = DateTime.Now;
            dto.ChangedDate = DateTime.Now;

            var result = await _connector.SaveOrUpdateSupplierPdfScanConfigsAsync(dto);

            if (result.IsError || result.Data == null)
            {
                DXMessageBox.Show("Die Konfiguration konnte nicht gespeichert werden.", "Fehler beim Speichern", MessageBoxButton.OK);
                return;
            }

            // Swaps in the DTO the server returned, so later saves and deletes use its data, such
            // as the I3D that DeleteConfig checks.
            SelectedSupplierPdfScanConfigsDTOViewModel.SupplierPdfScanConfigsDTO = result.Data;
        }

        private void RefreshPdf()
        {
            SelectedSupplierPdfScanConfigsDTOViewModel.PdfScannerConfigViewModel.ScanPdf();
        }

        private async Task ExportConfig()
        {
            // Completes synchronously; the method stays async only to fit AsyncCommand.
            await Task.CompletedTask;

            if (SelectedSupplierPdfScanConfigsDTOViewModel == null)
            {
                return;
            }

            // GetExtension(".xml") yields ".xml", and GetFileName drops any path part of Name, so
            // a name "A" suggests "A.xml".
            var saveFileDialogService = new SaveFileDialogService()
            {
                AddExtension = true,
                DefaultExt = System.IO.Path.GetExtension(".xml"),
                DefaultFileName = System.IO.Path.GetFileName(SelectedSupplierPdfScanConfigsDTOViewModel.Name)
            };

            var result = saveFileDialogService.ShowDialog();

            if (result)
            {
                SelectedSupplierPdfScanConfigsDTOViewModel.SaveToXml(saveFileDialogService.GetFullFileName());
            }
        }

        /// <summary>
        /// Writes one XML file per loaded configuration into the chosen folder.
        /// </summary>
        private async Task ExportAllConfigs()
        {
            await Task.CompletedTask;

            var folderDialog = new System.Windows.Forms.FolderBrowserDialog();

            var result = folderDialog.ShowDialog();

            if (result != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            foreach (var config in Configs)
            {
                // For a folder Out and a name "A", this gives Out\A.xml. Two configurations with
                // the same Name target the same file, and the later one in Configs overwrites it.
                var filename = folderDialog.SelectedPath + @"\" + System.IO.Path.GetFileName(config.Name) + System.IO.Path.GetExtension(".xml");

                config.SaveToXml(filename);
            }
        }

        /// <summary>
        /// Overwrites the selected configuration with the content of an XML file, then rescans its
        /// PDF so results match the imported settings.
        /// </summary>
        private async Task ImportConfig()
        {
            await Task.CompletedTask;

            if (SelectedSupplierPdfScanConfigsDTOViewModel == null)
            {
                DXMessageBox.Show($"Keine Konfiguration gewählt für die importiert werden soll.", "Keine Konfiguration", MessageBoxButton.OK);
                return;
            }

            var dialogService = new OpenFileDialogService()
            {
                CheckFileExists = true,
                Filter = "XML Datei (*.xml)|*.xml|All files (*.*)|*.*",
            };

            var resultDialog = dialogService.ShowDialog();

            // Only an explicit false aborts; true continues to the load.
            if (resultDialog == false)
            {
                return;
            }

            SelectedSupplierPdfScanConfigsDTOViewModel.LoadFromXml(dialogService.GetFullFileName());
            RefreshPdf();
        }

        /// <summary>
        /// Asks first, and only Yes proceeds; No and Cancel both abort. An I3D of 0 marks a
        /// configuration that was never saved, so it is only removed from the list. Otherwise the
        /// server delete runs before the local removal. With a null DTO, the ?.I3D comparison is
        /// false and the inner null check skips both steps.
        /// </summary>
        private async Task DeleteConfig()
        {
            if (SelectedSupplierPdfScanConfigsDTOViewModel == null)
            {
                return;
            }

            var result = DXMessageBox.Show($"Soll die Konfig \"{SelectedSupplierPdfScanConfigsDTOViewModel.Name}\" wirklich gelöscht werden?", "Wirklich löschen?", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            if (SelectedSupplierPdfScanConfigsDTOViewModel.SupplierPdfScanConfigsDTO?.I3D == 0)
            {
                Configs.Remove(SelectedSupplierPdfScanConfigsDTOViewModel);
            }
            else
            {
                if (SelectedSupplierPdfScanConfigsDTOViewModel.SupplierPdfScanConfigsDTO != null)
                {
                    await _connector.DeleteSupplierPdfScanConfigsAsync(SelectedSupplierPdfScanConfigsDTOViewModel.SupplierPdfScanConfigsDTO.I3D);
                    Configs.Remove(SelectedSupplierPdfScanConfigsDTOViewModel);
                }
            }
        }

        /// <summary>
        /// Fetches configurations without example PDFs, limited to the receipt kind matching the
        /// mode. Modes not listed leave Kinds empty. Suppliers are resolved with one search over
        /// the distinct supplier ids, as page 1 with size int.MaxValue. A null supplier result
        /// returns before any configuration is added.
        /// </summary>
        public async Task LoadAllConfigs()
        {
            using (this.Loading("Lade"))
            {
                var filter = new SupplierPdfScanConfigsFilter { WithoutExamplePdfs = true, Kinds = new List<SupplierPdfScanConfigsReceiptKind>() };
                if (_mode == ReceiptDocumentsConnectorMode.Invoices)
                {
                    filter.Kinds.Add(SupplierPdfScanConfigsReceiptKind.RECEIPT);
                }
                else if (_mode == ReceiptDocumentsConnectorMode.InvoicesSummaryAccount)
                {
                    filter.Kinds.Add(SupplierPdfScanConfigsReceiptKind.RECEIPT_SUMMARY_ACCOUNT);
                }
                else if (_mode == ReceiptDocumentsConnectorMode.OrderConfirmation)
                {
                    filter.Kinds.Add(SupplierPdfScanConfigsReceiptKind.ORDER_CONFIRMATION);
                }

                var allConfigsResult = await _connector.GetSupplierPdfScanConfigsByFilterAsync(filter);

                if (allConfigsResult.Status == global::Bradefen.Interfaces.BL.ResultStatus.Success && allConfigsResult.Data != null)
                {
                    var supplierIds = allConfigsResult.Data.Select(f => f.SupplierI3D).Distinct().ToList();
                    var suppliers = await _connector.SearchAccountsAsync(new Bradefen.Interfaces.Accounts.AccountSearchFilter { SupplierNumberList = new List<int>(supplierIds), IsActive = true, IsDefaultAddress = true, IsDefaultAddressContact = true, AccountType = AccountType.SUPPLIER }, 1, int.MaxValue);

                    if (suppliers == null)
                    {
                        return;
                    }

                    foreach (var supplierPdfScanConfigsDto in allConfigsResult.Data)
                    {
                        var config = new SupplierPdfScanConfigsDTOViewModel(this, _connector, supplierPdfScanConfigsDto);
                        // A configuration whose supplier is not in the search result keeps a null
                        // Supplier.
                        config.Supplier = suppliers.Data.FirstOrDefault(f => f.I3D == supplierPdfScanConfigsDto.SupplierI3D);
                        Configs.Add(config);
                    }

                    // Replaces the collection with a new, name-sorted instance. SetProperty raises
                    // the change notification so bindings move to it, and items already in Configs
                    // are carried over into the sorted copy.
                    Configs = Configs.OrderBy(f => f.Name).ToObservableCollection();
                }
            }

        }

        /// <summary>
        /// Fetches the selected configuration's example PDF by its I3D, unless a PDF is already
        /// loaded in it. Items that already hold a PDF are not fetched again.
        /// </summary>
        private async Task LoadExamplePdf()
        {
            if (SelectedSupplierPdfScanConfigsDTOViewModel.PdfScannerConfigViewModel.Pdf != null)
            {
                return;
            }

            using (this.Loading("Lade Beispiel-PDF"))
            {
                var result = await _connector.GetSupplierPdfScanConfigsByFilterAsync(new SupplierPdfScanConfigsFilter()
                {
                    SupplierPdfScanConfigsI3Ds = new List<int>() { SelectedSupplierPdfScanConfigsDTOViewModel.SupplierPdfScanConfigsDTO.I3D }
                });

                if (result.Data == null || !result.Data.Any())
                {
                    return;
                }

                // Only the first match is used; the filter asks for a single I3D.
                var examplePdf = result.Data.First().ExamplePdf;

                SelectedSupplierPdfScanConfigsDTOViewModel.PdfScannerConfigViewModel.LoadPdf(new System.IO.MemoryStream(examplePdf));
                SelectedSupplierPdfScanConfigsDTOViewModel.PdfScannerConfigViewModel.ScanPdf();
                IsPDFOpenEnabled = SelectedSupplierPdfScanConfigsDTOViewModel != null;
            }
        }

        /// <summary>
        /// Opens an incoming PDF in the editor. With a supplier id, an existing configuration for
        /// that supplier is reused and rescanned; if none exists, NewConfig adds one and also shows
        /// its open-PDF dialog before the given PDF is loaded. Without a supplier id, NewConfigItem
        /// adds one without that dialog.
        /// </summary>
        public void TakeForConfiguration(int? supplierI3D, byte[] pdf)
        {
            if (supplierI3D != null)
            {
                // Matches on the DTO's stored supplier id or on the picked Supplier's I3D, so an
                // unsaved item with a chosen supplier also counts.
                var existingConfig = Configs.FirstOrDefault(x => x.SupplierPdfScanConfigsDTO.SupplierI3D == supplierI3D || x.Supplier?.I3D == supplierI3D);

                if (existingConfig != null)
                {
                    existingConfig.PdfScannerConfigViewModel.LoadPdf(new System.IO.MemoryStream(pdf));
                    SelectedSupplierPdfScanConfigsDTOViewModel = existingConfig;
                    SelectedSupplierPdfScanConfigsDTOViewModel.PdfScannerConfigViewModel.ScanPdf();
                }
                else
                {
                    NewConfig();
                    SelectedSupplierPdfScanConfigsDTOViewModel.PdfScannerConfigViewModel.LoadPdf(new System.IO.MemoryStream(pdf));
                }
            }
            else
            {
                NewConfigItem();
                SelectedSupplierPdfScanConfigsDTOViewModel.PdfScannerConfigViewModel.LoadPdf(new System.IO.MemoryStream(pdf));
            }

            IsPDFOpenEnabled = SelectedSupplierPdfScanConfigsDTOViewModel != null;
        }

        private void Close()
        {
            CloseDialog?.Invoke(this, EventArgs.Empty);
        }
        #endregion

        /// <summary>
        /// Both explicit members store their values through the base class GetProperty and
        /// SetProperty, keyed by the property expression, so changes raise notifications.
        /// </summary>
        bool IViewModelWithLoading.IsLoading
        {
            get => GetProperty(() => ((IViewModelWithLoading)this).IsLoading);
            set => SetProperty(() => ((IViewModelWithLoading)this).IsLoading, value);
        }

        string IViewModelWithLoading.LoadingMessage
        {
            get => GetProperty(() => ((IViewModelWithLoading)this).LoadingMessage);
            set => SetProperty(() => ((IViewModelWithLoading)this).LoadingMessage, value);
        }
    }
}
