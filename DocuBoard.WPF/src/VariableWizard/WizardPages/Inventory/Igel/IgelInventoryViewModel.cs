/*
 * Finds SQL databases belonging to the selected customer whose name matches "igel", lists them for
 * the user to check, and publishes the checked ones as username, password and server entries for
 * the wizard. The customer must arrive through OnOtherPagePushData before the page is activated.
 * Changes to a listed database and Delete republish the data. Adding to the collection only
 * subscribes to the new items and does not push on its own.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Host.RestRequests;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.Igel;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts;
using DocuBoard.Contracts.Backup;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DataObjects.Entities;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.Igel;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.VariableWizard.WizardPages.Inventory.Igel
{
    public class IgelInventoryViewModel : VariableWizardPage
    {
        private readonly IAssetManagementSqlServerService _sqlService;
        private ObservableCollection<IgelInventoryDatabaseViewModel> _igelInventoryDatabases;
        private IgelInventoryDatabaseViewModel _selectedIgelDatabase;
        private CustomerWithOrder _userSelectedCustomer;

        public IgelInventoryViewModel(IAssetManagementSqlServerService sqlService)
            : base(new BitmapImage(ResourceLinks.Igel), LocalizedStrings.IgelInventoryViewModel_IgelInventoryViewModel_IgelInventarisierung)
        {
            _sqlService = sqlService;
            IgelInventoryDatabases = new ObservableCollection<IgelInventoryDatabaseViewModel>();
            IgelInventoryDatabases.CollectionChanged += (s, e) =>
                {
                    // Only Add and Remove are handled, to attach or detach the item handler. Other
                    // actions such as Reset leave the subscriptions unchanged.
                    switch (e.Action)
                    {
                        case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                            foreach (var device in e.NewItems.OfType<IgelInventoryDatabaseViewModel>())
                            {
                                device.PropertyChanged += OnDevicePropertyChanged;
                            }

                            break;

                        case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                            foreach (var device in e.OldItems.OfType<IgelInventoryDatabaseViewModel>())
                            {
                                device.PropertyChanged -= OnDevicePropertyChanged;
                            }

                            break;

                        default:
                            return;
                    }
                };
        }

        public ObservableCollection<IgelInventoryDatabaseViewModel> IgelInventoryDatabases
        {
            get => _igelInventoryDatabases;
            set => Set(ref _igelInventoryDatabases, value);
        }

        public IgelInventoryDatabaseViewModel SelectedIgelDatabase
        {
            get => _selectedIgelDatabase;
            set => Set(ref _selectedIgelDatabase, value);
        }

        protected override async Task OnActivateAsync(CancellationToken token)
        {
            // The search runs only while the list is empty, so coming back to the page keeps the
            // rows and check marks the user already has.
            if (IgelInventoryDatabases.Count == 0)
            {
                var res = await _sqlService.GetDataBaseBySearchText(new AssetManagementSearchDatabaseByNameRequest { CustomerI3D = _userSelectedCustomer.Customer.I3D, SearchText = "igel" });
                // Each result becomes a row that starts checked. Adding it raises the Add case
                // above, which subscribes to its PropertyChanged.
                foreach (var database in res.Data.EmptyIfNull().Select(f => new IgelInventoryDatabaseViewModel(f)))
                {
                    database.IsChecked = true;
                    IgelInventoryDatabases.Add(database);
                }
            }

            // Pushes on every activation, so the current checked rows are published even when no
            // search ran.
            PushInventoryData();
            await base.OnActivateAsync(token);
        }

        private void OnDevicePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PushInventoryData();
        }

        protected override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            if (wizardData is InventoryWizardPageCustomerSelected selectedCustomer)
            {
                _userSelectedCustomer = selectedCustomer.Customer;
            }

            base.OnOtherPagePushData(sender, wizardData);
        }

        private List<BackupDatabase> ConvertServerViewModelToBackupDatabases(IList<IgelInventoryDatabaseViewModel> serverToConvert)
        {
            // Copies only password, username and server from each row. Other properties of the row
            // are not carried over.
            return serverToConvert.Select(veeamServerViewModel => new BackupDatabase
            {
                Password = veeamServerViewModel.Password,
                Username = veeamServerViewModel.Username,
                Server = veeamServerViewModel.Server
            }).ToList();
        }

        private void PushInventoryData()
        {
            // Rows that are not checked are left out of the published data.
            var databasesToSave = IgelInventoryDatabases.Where(f => f.IsChecked).ToList();
            PushData(new IgelInventoryWizardData(ConvertServerViewModelToBackupDatabases(databasesToSave)));
        }

        public void New()
        {
            // Adds a row built from an empty search result and does not push. It is published once
            // one of its properties changes while it is checked.
            IgelInventoryDatabases.Add(new IgelInventoryDatabaseViewModel(new AssetManagementSQLDatabaseSearchResultDTO()));
        }

        public void Delete()
        {
            // With no selection, Remove finds nothing and the list stays as it is. The push then
            // resends the unchanged checked rows.
            IgelInventoryDatabases.Remove(SelectedIgelDatabase);
            PushInventoryData();
        }
    }
}
