/*
 * Wizard page where the user builds a list of printer rows (PrinterCountRange) for counter
 * readings, each with a printer model and selected counter configurations. On activation it loads
 * models and configurations from IPrinterCounterService, adds local defaults, and drops models
 * that have no configuration. Rows come from the NewRange and Duplicate commands or from AutoFill,
 * which fetches printer assets for the customer pushed by an earlier page. Each of these adds runs
 * through SelectFirstConfig, the collection-changed handler that supplies the default model, and
 * OrderPrinter, which re-sorts by DeviceName. Leaving the page pushes the rows and models as
 * PrinterCountWizardData.
 */
using Caliburn.Micro;
using Castle.Core.Internal;
using Bradefen.Data.WebServices.DocuBoard.PrinterCounter;
using Bradefen.Interfaces.DocuBoard;
using Bradefen.Interfaces.Monitoring.Nable.Assets;
using TaldaLia.Bradefen.WebServices.Entities;
using DevExpress.Mvvm;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.AdministratorLogin;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.PrinterCount;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.PrinterCounter;
using DocuBoard.DataObjects.Entities;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.PrinterCount
{
    public class PrinterCountInventoryViewModel
        : VariableWizardPage
    {
        /// <summary>
        /// Built once in the constructor and re-added to ModelConfigs on every load; ModelI3D -1
        /// ties both default configurations to _defaultModel, whose I3D is -1, so that model
        /// survives the filter in OnActivateAsync.
        /// </summary>
        private readonly PrinterCounterModelConfiguration _defaultBlackConfig;
        private readonly PrinterCounterModelConfiguration _defaultFullColorConfig;
        /// <summary>
        /// The same instance is appended to Models by LoadModels and assigned to rows by AutoFill
        /// and by the collection-changed handler.
        /// </summary>
        private readonly PrinterCounterModel _defaultModel;
        private InventoryWizardPageDomainLoginSelected _adDomainCredentials;
        private bool _autofillEnabled;
        private ObservableCollection<PrinterCounterModelConfiguration> _modelConfigs;
        private ObservableCollection<PrinterCounterModel> _models;
        private ObservableCollection<PrinterCountRange> _printers;
        private PrinterCountRange _selectedPrinter;
        /// <summary>
        /// Set from customer data pushed by an earlier page; AutoFill reads its Customer.I3D to
        /// filter the assets.
        /// </summary>
        private CustomerWithOrder _userSelectedCustomer;
        public List<PrinterCounterModelConfiguration> FilteredModels;

        public PrinterCountInventoryViewModel()
            : base(new BitmapImage(WPF.Resources.ResourceLinks.PrinterCountColor),
                LocalizedStrings.PrinterCounterReadingViewModel_PrinterCounterReadingViewModel_Zählerstände)
        {
            InitCommands();
            Printers = new ObservableCollection<PrinterCountRange>();
            // OrderPrinter replaces Printers and moves this subscription to the new collection.
            Printers.CollectionChanged += PrintersOnCollectionChanged;
            AutofillEnabled = true;
            _defaultModel = new PrinterCounterModel(new PrinterCounterModelDTO
            {
                ModelName = LocalizedStrings.DirectoryTreeItemView_Standard,
                I3D = -1
            });
            _defaultBlackConfig = new PrinterCounterModelConfiguration(new PrinterCounterModelConfigurationDTO
            {
                ModelI3D = -1,
                I3D = -2,
                Mode = PrinterCounterMode.BlackAndWhite
            });
            _defaultFullColorConfig = new PrinterCounterModelConfiguration(new PrinterCounterModelConfigurationDTO
            {
                ModelI3D = -1,
                I3D = -2,
                Mode = PrinterCounterMode.FullColor
            });
        }

        public ICommand NewRangeCommand { get; private set; }

        public ICommand DeleteRangeCommand { get; private set; }

        public ICommand AutoFillCommand { get; private set; }

        public ICommand DuplicateCommand { get; private set; }

        public bool AutofillEnabled
        {
            get { return _autofillEnabled; }
            set { Set(ref _autofillEnabled, value); }
        }

        public ObservableCollection<PrinterCountRange> Printers
        {
            get { return _printers; }
            set { Set(ref _printers, value); }
        }

        public PrinterCountRange SelectedPrinter
        {
            get { return _selectedPrinter; }
            set { Set(ref _selectedPrinter, value); }
        }

        public ObservableCollection<PrinterCounterModel> Models
        {
            get { return _models; }
            set { Set(ref _models, value); }
        }

        public ObservableCollection<PrinterCounterModelConfiguration> ModelConfigs
        {
            get { return _modelConfigs; }
            set { Set(ref _modelConfigs, value); }
        }

        private void InitCommands()
        {
            NewRangeCommand = new DelegateCommand(NewRange);
            DeleteRangeCommand = new DelegateCommand(DeleteRange, CanDeleteRange);
            AutoFillCommand = new AsyncCommand(AutoFill);
            DuplicateCommand = new DelegateCommand(Duplicate, CanDuplicate);
        }

        public void NewRange()
        {
            var printerCounterRange = new PrinterCountRange(ModelConfigs)
            {
                Community = Entities.Constants.NET.Networks.Printer.COMMUNITY_STRING
            };
            SelectFirstConfig(printerCounterRange);
            // Adding fires PrintersOnCollectionChanged, which gives the row _defaultModel when it
            // has none; OrderPrinter then swaps in a collection sorted by DeviceName.
            Printers.Add(printerCounterRange);
            OrderPrinter();
        }

        public bool CanDeleteRange()
        {
            return Printers != null && SelectedPrinter != null;
        }

        public void DeleteRange()
        {
            Printers?.Remove(SelectedPrinter);
        }

        public async Task AutoFill()
        {
            // Cleared for the duration of the request and set back both on the error return and
            // after the rows are added.
            AutofillEnabled = false;
            var filter = new AssetManagementSNMPDetailFilter
            {
                CustomerI3Ds = ListExtensions.ObjectToList((int?) _userSelectedCustomer.Customer.I3D),
                DeviceTypes = ListExtensions.ObjectToList(DBConstants.ASSET_TYPE_PRINTER)
            };

            var result = await IoC.Get<IAssetManagementSnmpService>().GetAllAssetManagementSnmpDetailByFilter(
                new TaldaLia.Bradefen.WebServices.RestRequests.GetAllAssetManagementSNMPDetailByCustomerRequest
                {Filter = filter});
            // On error the localized text gets a line break and the service message as its two
            // format arguments, the message is shown, and no rows are added.
            if (result.IsError)
            {
                IoC.Get<IMessageManager>().ShowError(
                    string.Format(LocalizedStrings.PrinterCountInventoryViewModel_AutoFill_BeimLadenDerDruckerIstFolgenderFehlerAufgetreten01,
                        Environment.NewLine, result.Message),
                    LocalizedStrings.ShellViewModel_ShellViewModel_Fehler);
                AutofillEnabled = true;
                return;
            }

            // The count is taken before appending: Add places rows at the end and sorting waits
            // for OrderPrinter, so with 3 existing rows and 5 fetched, Skip(3) reaches exactly the
            // 5 new ones.
            var existingCount = Printers.Count;
            // Fetched rows get _defaultModel directly, so the collection-changed handler leaves
            // their model as it is.
            result.Data.ForEach(x => Printers.Add(new PrinterCountRange(ModelConfigs)
            {
                Community = Entities.Constants.NET.Networks.Printer.COMMUNITY_STRING,
                PrinterI3D = x.I3D,
                DeviceName = x.DeviceName,
                IPAddress = x.IPAddress,
                SelectedModel = _defaultModel
            }));
            // Runs only for the rows just appended, so existing rows keep their configurations.
            foreach (var printer in Printers.Skip(existingCount)) SelectFirstConfig(printer);
            OrderPrinter();

            AutofillEnabled = true;
        }

        public bool CanDuplicate()
        {
            return Printers != null && SelectedPrinter != null;
        }

        public void Duplicate()
        {
            // The guard makes a direct call with no selection do nothing, matching CanDuplicate.
            if (SelectedPrinter == null) return;

            // The copy takes identity, address, community and model from the selected row but not
            // its SelectedConfigs; SelectFirstConfig gives it the first filtered config instead.
            var newPrinter = new PrinterCountRange(ModelConfigs)
            {
                PrinterI3D = SelectedPrinter.PrinterI3D,
                IPAddress = SelectedPrinter.IPAddress,
                DeviceName = SelectedPrinter.DeviceName,
                Community = SelectedPrinter.Community,
                SelectedModel = SelectedPrinter.SelectedModel
            };
            SelectFirstConfig(newPrinter);
            Printers.Add(newPrinter);
            OrderPrinter();
        }

        private async Task LoadModels()
        {
            var result = await IoC.Get<IPrinterCounterService>().GetPrinterCounterModels(new PrinterCounterModelFilter());
            if (result.IsError)
            {
                IoC.Get<IMessageManager>().ShowError(
                    string.Format(LocalizedStrings.PrinterCounterReadingViewModel_LoadModels_BeimLadenDerModelleIstFolgenderFehlerAufgetreten01,
                        Environment.NewLine, result.Message),
                    LocalizedStrings.ShellViewModel_ShellViewModel_Fehler);
                // On failure Models is still replaced by an empty collection, so OnActivateAsync
                // can filter it; the default model is not added in this case.
                Models = new ObservableCollection<PrinterCounterModel>();
                return;
            }

            Models = new ObservableCollection<PrinterCounterModel>(result.Data.Select(x => { return new PrinterCounterModel(x); }));
            // The default model goes last, after the models from the service.
            Models.Add(_defaultModel);
        }

        private async Task LoadModelConfigs()
        {
            var result = await IoC.Get<IPrinterCounterService>().GetPrinterCounterModelConfigurations(new PrinterCounterModelConfigurationFilter());
            if (result.IsError)
            {
                IoC.Get<IMessageManager>().ShowError(
                    string.Format(LocalizedStrings.PrinterCounterReadingViewModel_LoadModelConfigs_BeimLadenDerKonfigurationenVonDemModellIstFolgenderFehlerAufgetreten01,
                        Environment.NewLine, result.Message),
                    LocalizedStrings.ShellViewModel_ShellViewModel_Fehler);
                // An empty list here makes the filter in OnActivateAsync remove every model, the
                // default one included.
                ModelConfigs = new ObservableCollection<PrinterCounterModelConfiguration>();
                return;
            }

            ModelConfigs =
                new ObservableCollection<PrinterCounterModelConfiguration>(
                    result.Data.Select(x => { return new PrinterCounterModelConfiguration(x); }));
            // Both defaults share ModelI3D -1 with _defaultModel, one for black-and-white and one
            // for full colour.
            ModelConfigs.Add(_defaultBlackConfig);
            ModelConfigs.Add(_defaultFullColorConfig);
        }

        private void SelectFirstConfig(PrinterCountRange printer)
        {
            // FilteredConfigs comes from the row itself; when it is empty nothing is selected, but
            // the notification below still fires so bindings re-read SelectedConfigs.
            var config = printer.FilteredConfigs.FirstOrDefault();
            if (config != null) printer.SelectedConfigs.Add(config);
            printer.NotifyOfPropertyChange(() => printer.SelectedConfigs);
        }

        public override void BeforeNextPage(VariableWizardPage nextPage)
        {
            // Data is pushed first; afterwards each row without a DeviceName gets its IPAddress as
            // name.
            PushData();
            foreach (var printer in Printers)
                if (printer.DeviceName.IsNullOrEmpty()) printer.DeviceName = printer.IPAddress;
        }


        protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            // Customer selection feeds AutoFill and domain login data is kept in
            // _adDomainCredentials; any other data only reaches the base handler, which runs for
            // every kind.
            if (wizardData is InventoryWizardPageCustomerSelected inventoryWizardPageCustomerSelected)
                _userSelectedCustomer = inventoryWizardPageCustomerSelected.Customer;
            else if (wizardData is InventoryWizardPageDomainLoginSelected inventoryWizardPageDomainLoginSelectedd)
                _adDomainCredentials = inventoryWizardPageDomainLoginSelectedd;
            base.OnOtherPagePushData(sender, wizardData);
        }

        private void PushData()
        {
            // Printers and Models are handed over as lists built at the moment of the call.
            PushData(new PrinterCountWizardData(Printers.ToList())
            {
                Models = Models.ToList()
            });
        }


        protected override async Task OnActivateAsync(System.Threading.CancellationToken token)
        {
            await LoadModels();
            await LoadModelConfigs();
            // Runs after both loads because it needs both lists: a model stays only if at least
            // one configuration has its I3D as ModelI3D.
            Models.RemoveWhere(model => ModelConfigs.All(config => config.ModelI3D != model.I3D));
        }

        public void OrderPrinter()
        {
            // The handler moves from the old collection to the new one, so it stays attached to
            // exactly one; the rows passed to the constructor raise no CollectionChanged, so their
            // models are not touched.
            Printers.CollectionChanged -= PrintersOnCollectionChanged;
            // OrderBy is stable, so rows with equal DeviceName keep their relative order and a
            // duplicated row lands after its source.
            Printers = new ObservableCollection<PrinterCountRange>(Printers.OrderBy(printer => printer.DeviceName).ToList());
            Printers.CollectionChanged += PrintersOnCollectionChanged;
            NotifyOfPropertyChange(() => Printers);
        }

        private void PrintersOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // NewItems is null for removals, so only additions are handled; ??= sets _defaultModel
            // only where SelectedModel is null, leaving copied or fetched models alone.
            if (e.NewItems != null)
                foreach (var item in e.NewItems)
                {
                    var newPrinterCountRange = item as PrinterCountRange;
                    newPrinterCountRange.SelectedModel ??= _defaultModel;
                }
        }
    }
}
