/*
 * Backs a summary view that lists the license products of several containers for one customer.
 * Initialize stores the customer first. It then queries the license service for products in all
 * the given containers and replaces Products with the result. Every property raises a change
 * notification only when its value changes.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.License;
using DocuBoard.Contracts.Bradefen.License;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.License;

namespace DocuBoard.WPF.Views.LicenseContainers.Product
{
    public class LicenseProductSummaryViewModel : Screen
    {
        private ObservableCollection<AssetManagementLicenseProductDTO> _products;
        private bool _isLoading;
        private string _loadingText;
        private CustomerPreviewDTO _customer;

        public LicenseProductSummaryViewModel()
        {
            DisplayName = Resources.LocalizedStrings.PlanGridView_Zusammenfassung;
        }

        public async Task Initialize(List<int> containerI3Ds, CustomerPreviewDTO customer)
        {
            Customer = customer;
            // An empty id list returns before the query. Products then keeps its previous value,
            // which is null on a new instance, while Customer is already updated.
            if (containerI3Ds.Count == 0) return;
            var result = await IoC.Get<IAssetManagementLicenseService>().GetAssetManagementLicenseProductByFilter(new AssetManagementLicenseProductFilter
            {
                ContainerI3Ds = containerI3Ds
            });
            // A new collection is assigned rather than filled in place, so the view rebinds to the
            // whole list through a single change notification.
            Products = new ObservableCollection<AssetManagementLicenseProductDTO>(result.Data);
        }

        public ObservableCollection<AssetManagementLicenseProductDTO> Products
        {
            get => _products;
            set
            {
                if (Equals(value, _products)) return;
                _products = value;
                NotifyOfPropertyChange();
            }
        }

        /// <summary>
        /// A bindable flag paired with LoadingText. Repeated assignments of the same value raise no
        /// notification.
        /// </summary>
        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                if (value == _isLoading) return;
                _isLoading = value;
                NotifyOfPropertyChange();
            }
        }

        public string LoadingText
        {
            get => _loadingText;
            set
            {
                if (value == _loadingText) return;
                _loadingText = value;
                NotifyOfPropertyChange();
            }
        }

        public CustomerPreviewDTO Customer
        {
            get => _customer;
            set
            {
                if (Equals(value, _customer)) return;
                _customer = value;
                NotifyOfPropertyChange();
            }
        }
    }
}
