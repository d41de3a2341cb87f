/*
 * Builds the customer tree for assigning devices to a bundle, inside a Caliburn screen that a
 * caller shows as a dialog. A caller first awaits Initialize, which waits for both lazily loaded
 * sources (customers and customer sites), creates one customer tree item per customer and hands it
 * that customer's sites and the assigned device ids. Save and Cancel close the screen with a true
 * or false dialog result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Sales.Customers;
using DevExpress.Mvvm;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Views.Administration.Customer.CustomerSites;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using Microsoft.VisualStudio.Threading;

namespace DocuBoard.WPF.Views.Monitoring.Bundle.AssignToDevice
{
    public partial class MonBundleToDevicesView : UserControl
    {
        public MonBundleToDevicesView()
        {
            InitializeComponent();
        }
    }

    public sealed class MonBundleToDevicesViewModel : Screen
    {
        private bool _isLoading = false;
        private BindableCollection<TreeItemViewModel> _treeItems;

        public MonBundleToDevicesViewModel()
        {
            DisplayName = Resources.LocalizedStrings.MonitoringCheckBundleManagementView_ZugewieseneGeräte;
            InitCommands();
        }

        public System.Windows.Input.ICommand CancelCommand { get; private set; }

        public System.Windows.Input.ICommand SaveCommand { get; private set; }

        public BindableCollection<TreeItemViewModel> TreeItems
        {
            get
            {
                return _treeItems;
            }

            set
            {
                Set(ref _treeItems, value);
            }
        }

        public bool IsLoading
        {
            get
            {
                return _isLoading;
            }

            set
            {
                Set(ref _isLoading, value);
            }
        }

        /// <summary>
        /// The IsLoadingHelper disposable is held until the method returns, and IsLoading is also
        /// cleared as soon as both lazy sources finish. The tree therefore becomes visible while
        /// the per-customer initializations are still running.
        /// </summary>
        public async Task Initialize(AsyncLazy<IList<CustomerPreviewDTO>> customersTask, AsyncLazy<List<CustomerSite>> customerSitesTask, List<int> assignedDevices)
        {
            using IDisposable _ = IsLoadingHelper.Set(x => IsLoading = x);
            // Both lazies are started before either is awaited, so customers and sites load in
            // parallel rather than one after the other.
            var customers = customersTask.GetValueAsync();
            var customerSites = customerSitesTask.GetValueAsync();

            await Task.WhenAll(customers, customerSites);
            IsLoading = false;

            List<MonCheckBundleToDeviceCustomerTreeItemViewModel> models = new List<MonCheckBundleToDeviceCustomerTreeItemViewModel>();
            List<Task> initializationTasks = new List<Task>();

            foreach (CustomerPreviewDTO customer in customers.Result)
            {
                var customerModel = IoC.Get<MonCheckBundleToDeviceCustomerTreeItemViewModel>();
                // Each customer receives only its own sites. For example, a customer with I3D 7
                // gets just the sites whose CustomerI3D is 7. The task is collected but not
                // awaited here, so all customers initialize concurrently.
                initializationTasks.Add(customerModel.Initialize(customer, customerSites.Result.Where(site => site.CustomerI3D == customer.I3D).ToList(), assignedDevices));

                models.Add(customerModel);
            }

            // The tree is published before the initialization tasks are awaited. It is sorted by
            // each item's DisplayText as that text reads at this moment.
            TreeItems = new BindableCollection<TreeItemViewModel>(models.OrderBy(x => x.DisplayText));
            await Task.WhenAll(initializationTasks);
        }

        private void InitCommands()
        {
            CancelCommand = new DelegateCommand(Cancel);
            SaveCommand = new DelegateCommand(Save);
        }

        private void Cancel()
        {
            // TryCloseAsync(false) gives a dialog caller a false result. The returned task is
            // discarded, so the command does not wait for the close to finish.
            _ = TryCloseAsync(false);
        }

        private void Save()
        {
            _ = TryCloseAsync(true);
        }
    }
}
