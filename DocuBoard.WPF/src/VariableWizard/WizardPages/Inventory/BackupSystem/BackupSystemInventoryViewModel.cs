/*
 * Wizard page that looks up the selected customer's databases for one backup product, shows them
 * as checkable rows, and publishes the checked rows to the other wizard pages. Initialize must run
 * first, because the product chosen there sets the title, the image and the database search text.
 * The customer arrives through OnOtherPagePushData, and OnActivateAsync then searches once per
 * customer, replacing only the rows its previous search added. Rows are watched through the
 * collection's change events, so any edit to a row re-sends the checked rows through
 * PushInventoryData as BackupSystemInventoryWizardData.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Host.RestRequests;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.BackupSystem;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Utilities;
using DocuBoard.Contracts.Backup;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Inventory.DataObjects;
using DocuBoard.Contracts.Inventory.Enums;
using DocuBoard.DataObjects.Entities;
using DocuBoard.WPF.Resources;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.BackupSystem
{
    public class BackupSystemInventoryViewModel : VariableWizardPage
    {
        private readonly IAssetManagementSqlServerService _sqlService;
        /// <summary>
        /// Set from the customer-selected message; stays null until another page pushes one.
        /// </summary>
        private CustomerWithOrder _userSelectedCustomer;
        private BindableCollection<VeeamServerViewModel> _veeamServer;
        private VeeamServerViewModel _selectedVeeamServer;
        private SupportedBackupProducts _backupProduct;
        /// <summary>
        /// Customer of the most recent search, compared on each activation to skip a repeated
        /// search and to detect replies that arrive after the customer changed.
        /// </summary>
        private CustomerWithOrder _latestCustomerUsedForSearchingDatabases;
        /// <summary>
        /// Rows added by the last search, kept apart so that a new search removes them while rows
        /// created through New stay in the list.
        /// </summary>
        private List<VeeamServerViewModel> _latestFoundDatabases;

        public BackupSystemInventoryViewModel(IAssetManagementSqlServerService sqlService)
            : base(new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Backups),
                  LocalizedStrings.BackupSystemInventoryViewModel_BackupSystemInventoryViewModel_BackupInventarisierung)
        {
            _sqlService = sqlService;
            VeeamServer = new BindableCollection<VeeamServerViewModel>();

            // Only Add and Remove actions attach or detach the row handler; every property change
            // on an attached row, such as ticking it or typing a password, triggers
            // PushInventoryData.
            VeeamServer.CollectionChanged += (s, e) =>
            {
                switch (e.Action)
                {
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                        foreach (VeeamServerViewModel item in e.NewItems.OfType<VeeamServerViewModel>())
                        {
                            item.PropertyChanged += OnVeeamServerPropertyChanged;
                        }
                        break;
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                        foreach (VeeamServerViewModel item in e.OldItems.OfType<VeeamServerViewModel>())
                        {
                            item.PropertyChanged -= OnVeeamServerPropertyChanged;
                        }
                        break;
                }
            };
        }

        /// <summary>
        /// The change handler is attached in the constructor to the collection created there, so a
        /// collection assigned through this setter is not watched.
        /// </summary>
        public BindableCollection<VeeamServerViewModel> VeeamServer
        {
            get => _veeamServer;
            set => Set(ref _veeamServer, value);
        }

        public VeeamServerViewModel SelectedVeeamServer
        {
            get => _selectedVeeamServer;
            set => Set(ref _selectedVeeamServer, value);
        }

        /// <summary>
        /// Must be called before the page activates; an enum value outside the four handled
        /// products throws ArgumentOutOfRangeException from GetDisplayName.
        /// </summary>
        public void Initialize(SupportedBackupProducts backupProduct)
        {
            _backupProduct = backupProduct;
            DisplayName = GetDisplayName(backupProduct);
            Image = GetImage(backupProduct);
        }

        protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            switch (wizardData)
            {
                // Only records the customer; the search waits until the page is activated.
                case InventoryWizardPageCustomerSelected selectedCustomer:
                    _userSelectedCustomer = selectedCustomer.Customer;
                    break;

                case BackupSystemInventoryWizardData backupSystemWizardData:
                    // Skips data this page pushed itself, so its own push does not lead to another
                    // push from it; backup data from another page makes this page re-send its
                    // current selection.
                    if (sender != this)
                    {
                        PushInventoryData();
                    }

                    break;
            }
        
            base.OnOtherPagePushData(sender, wizardData);
        }

        protected override async Task OnActivateAsync(CancellationToken token)
        {
            // Also returns when no customer has been chosen yet, because both fields are then
            // null; past this check _userSelectedCustomer.Customer is dereferenced.
            if (_userSelectedCustomer == _latestCustomerUsedForSearchingDatabases)
            {
                return;
            }

            // EmptyIfNull covers the first search, when no list exists yet. Example: customer A's
            // search added two rows and the user added one with New; switching to customer B
            // removes those two, keeps the manual row and appends B's results.
            foreach (VeeamServerViewModel serverViewModel in _latestFoundDatabases.EmptyIfNull())
            {
                VeeamServer.Remove(serverViewModel);
            }

            // The customer is captured and recorded before the await, so the check after the call
            // can tell whether another activation took over meanwhile.
            CustomerWithOrder searchedCustomer = _userSelectedCustomer;
            _latestCustomerUsedForSearchingDatabases = searchedCustomer;
            _latestFoundDatabases = new List<VeeamServerViewModel>();
            
            Result<List<AssetManagementSQLDatabaseSearchResultDTO>> databaseResult =
                await _sqlService.GetDataBaseBySearchText(new AssetManagementSearchDatabaseByNameRequest
                {
                    CustomerI3D = _userSelectedCustomer.Customer.I3D,
                    SearchText = GetDatabaseSearchText(_backupProduct),
                });

            // A later activation with another customer has started its own search; drop this one.
            if (_latestCustomerUsedForSearchingDatabases != searchedCustomer)
            {
                return;
            }

            // A failed call that returns null Data allows the next activation to search again.
            if (databaseResult.Data == null)
            {
                _latestCustomerUsedForSearchingDatabases = null;
                return;
            }

            // Select is lazy and is enumerated once in the loop below, so the same row instances
            // go into both _latestFoundDatabases and VeeamServer.
            var mappedData = databaseResult.Data
                .ToList()
                .Select(f => new VeeamServerViewModel(f));

            foreach (var result in mappedData)
            {
                _latestFoundDatabases.Add(result);
                // Checked before being added, while no change handler is attached yet, so the rows
                // cause no pushes one by one; the single PushInventoryData after the loop sends
                // them all.
                result.IsChecked = true;
                VeeamServer.Add(result);
            }
            
            PushInventoryData();
        }

        public void New()
        {
            // The new row starts unchecked with an empty search result, so it is not published
            // until the user ticks it; the Add event attaches its handler.
            VeeamServer.Add(new VeeamServerViewModel(new AssetManagementSQLDatabaseSearchResultDTO()));
        }

        /// <summary>
        /// When nothing is selected, Remove(null) does nothing. The remaining rows are pushed
        /// again after the removal.
        /// </summary>
        public void Delete()
        {
            // Removal fires the Remove branch of the constructor handler, which detaches the row's
            // PropertyChanged handler.
            VeeamServer.Remove(SelectedVeeamServer);
            PushInventoryData();
        }

        private void OnVeeamServerPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            PushInventoryData();
        }

        private void PushInventoryData()
        {
            // Only checked rows are sent; with none checked an empty list is still pushed,
            // together with the product from Initialize.
            List<VeeamServerViewModel> checkedServers = VeeamServer.Where(f => f.IsChecked).ToList();
            PushData(new BackupSystemInventoryWizardData(ConvertServerViewModelToBackupDatabases(checkedServers), _backupProduct));
        }

        private List<BackupDatabase> ConvertServerViewModelToBackupDatabases(IList<VeeamServerViewModel> serverToConvert)
        {
            // Copies the entered values as typed, including the plain password and the port text;
            // only BindBackupData encrypts the password.
            return serverToConvert.Select(veeamServerViewModel =>
                new BackupDatabase()
                {
                    Password = veeamServerViewModel.Password,
                    Username = veeamServerViewModel.Username,
                    Server = veeamServerViewModel.Server,
                    Port = veeamServerViewModel.Port
                })
                .ToList();
        }

        private System.Windows.Media.ImageSource GetImage(SupportedBackupProducts backupProduct)
        {
            // Each of the four products maps to its own image resource; any other value throws.
            switch (backupProduct)
            {
                case SupportedBackupProducts.Veeam:
                    return new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Veeam);
                case SupportedBackupProducts.Symantec:
                    return new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Symantec);
                case SupportedBackupProducts.Arcserve:
                    return new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Arcserve);
                case SupportedBackupProducts.Acronis:
                    return new System.Windows.Media.Imaging.BitmapImage(ResourceLinks.Acronis);
                default:
                    throw new System.ArgumentOutOfRangeException(nameof(backupProduct));
            }
        }

        private string GetDisplayName(SupportedBackupProducts backupProduct)
        {
            switch (backupProduct)
            {
                case SupportedBackupProducts.Veeam:
                    return LocalizedStrings.BackupSystemInventoryViewModel_GetDisplayName_VeeamDB;
                case SupportedBackupProducts.Symantec:
                    return LocalizedStrings.BackupSystemInventoryViewModel_GetDisplayName_SymantecDB;
                case SupportedBackupProducts.Arcserve:
                    return LocalizedStrings.BackupSystemInventoryViewModel_GetDisplayName_ArcserveDB;
                case SupportedBackupProducts.Acronis:
                    return LocalizedStrings.BackupSystemInventoryViewModel_GetDisplayName_AcronisDB;
                default:
                    throw new System.ArgumentOutOfRangeException(nameof(backupProduct));
            }
        }

        private string GetDatabaseSearchText(SupportedBackupProducts backupProduct)
        {
            // The returned text is sent as SearchText to GetDataBaseBySearchText in
            // OnActivateAsync, so an unhandled product throws there as well.
            switch (backupProduct)
            {
                case SupportedBackupProducts.Veeam:
                    return "VeeamBackup";
                case SupportedBackupProducts.Symantec:
                    return "Backupexec";
                case SupportedBackupProducts.Arcserve:
                    return "ARCserve_DB";
                case SupportedBackupProducts.Acronis:
                    return "ABR";
                default:
                    throw new System.ArgumentOutOfRangeException(nameof(backupProduct));
            }
        }

        /// <summary>
        /// Appends nine key/value pairs to ConfigurationData, keyed by BackupsEnums names, and
        /// turns missing values into empty strings instead of throwing. Example: a row with a null
        /// Server and no username adds empty values for Username and for all seven Server_ keys.
        /// </summary>
        private void BindBackupData(VeeamServerViewModel veeamServerViewModelObj, InventoryConfiguration inventoryConfigurationObj)
        {
            inventoryConfigurationObj.ConfigurationData.Add(
                new System.Collections.Generic.KeyValuePair<string, string>(BackupsEnums.Username.ToString(),
                    !string.IsNullOrEmpty(veeamServerViewModelObj.Username) ? veeamServerViewModelObj.Username : string.Empty));

            // The password is stored encrypted through SecurityAesCryptoEngine.EncryptData; a null
            // or empty password is stored as an empty string without encryption.
            inventoryConfigurationObj.ConfigurationData.Add(
                new System.Collections.Generic.KeyValuePair<string, string>(BackupsEnums.Password.ToString(),
                    !string.IsNullOrEmpty(veeamServerViewModelObj.Password) ? SecurityAesCryptoEngine.EncryptData(veeamServerViewModelObj.Password) : string.Empty));

            inventoryConfigurationObj.ConfigurationData.Add(
                new System.Collections.Generic.KeyValuePair<string, string>(BackupsEnums.Server_CustomerI3D.ToString(),
                    veeamServerViewModelObj.Server != null ? veeamServerViewModelObj.Server.CustomerI3D.ToString() : string.Empty));

            inventoryConfigurationObj.ConfigurationData.Add(
                new System.Collections.Generic.KeyValuePair<string, string>(BackupsEnums.Server_DatabaseName.ToString(),
                    veeamServerViewModelObj.Server != null && !string.IsNullOrEmpty(veeamServerViewModelObj.Server.DatabaseName) ? veeamServerViewModelObj.Server.DatabaseName : string.Empty));

            inventoryConfigurationObj.ConfigurationData.Add(
                new System.Collections.Generic.KeyValuePair<string, string>(BackupsEnums.Server_DeviceName.ToString(),
                    veeamServerViewModelObj.Server != null && !string.IsNullOrEmpty(veeamServerViewModelObj.Server.DeviceName) ? veeamServerViewModelObj.Server.DeviceName : string.Empty));

            inventoryConfigurationObj.ConfigurationData.Add(
                new System.Collections.Generic.KeyValuePair<string, string>(BackupsEnums.Server_InstanceName.ToString(),
                    veeamServerViewModelObj.Server != null && !string.IsNullOrEmpty(veeamServerViewModelObj.Server.InstanceName) ? veeamServerViewModelObj.Server.InstanceName : string.Empty));

            // The I3D values are written with ToString whenever Server exists, so a row created by
            // New still writes these IDs as text taken from its empty search result.
            inventoryConfigurationObj.ConfigurationData.Add(
                new System.Collections.Generic.KeyValuePair<string, string>(BackupsEnums.Server_ServerI3D.ToString(),
                    veeamServerViewModelObj.Server != null ? veeamServerViewModelObj.Server.ServerI3D.ToString() : string.Empty));

            inventoryConfigurationObj.ConfigurationData.Add(
                new System.Collections.Generic.KeyValuePair<string, string>(BackupsEnums.Server_InstanceI3D.ToString(),
                    veeamServerViewModelObj.Server != null ? veeamServerViewModelObj.Server.InstanceI3D.ToString() : string.Empty));

            inventoryConfigurationObj.ConfigurationData.Add(
                new System.Collections.Generic.KeyValuePair<string, string>(BackupsEnums.Server_DatabaseI3D.ToString(),
                    veeamServerViewModelObj.Server != null ? veeamServerViewModelObj.Server.DatabaseI3D.ToString() : string.Empty));
        }
    }
}
