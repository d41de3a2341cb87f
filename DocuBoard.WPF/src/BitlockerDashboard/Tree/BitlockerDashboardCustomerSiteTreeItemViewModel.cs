/*
 * Concrete site node wrapping a CustomerSiteDTO. Initialize stores the site and the device list
 * and copies the site's I3D into SiteI3D, and LoadData then adds the Server and Workstation
 * categories through the base class. The node's display text is the site's Name.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;

namespace DocuBoard.WPF.Views.BitlockerDashboard.Tree
{
    public class BitlockerDashboardCustomerSiteTreeItemViewModel : BitlockerDashboardCustomerSiteBaseTreeItemViewModel
    {
        #region Private Members

        private CustomerSiteDTO _customerSite;

        #endregion

        #region Constructor
        public BitlockerDashboardCustomerSiteTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
        }

        #endregion

        #region Properties
        public CustomerSiteDTO CustomerSite
        {
            get => _customerSite;
            set
            {
                // The same DTO, or one equal to it, leaves the field untouched and raises no
                // notification.
                if (Equals(value, _customerSite))
                {
                    return;
                }

                _customerSite = value;
                NotifyOfPropertyChange();
            }
        }

        /// <summary>
        /// Reads and writes Name on the DTO itself, so it needs CustomerSite to be set. The setter
        /// also raises DisplayText, which is derived from it.
        /// </summary>
        public string CustomerSiteName
        {
            get => CustomerSite.Name;
            set
            {
                CustomerSite.Name = value;
                NotifyOfPropertyChange();
                NotifyOfPropertyChange(() => DisplayText);
            }
        }

        public override string DisplayText => CustomerSiteName;

        #endregion

        public Task Initialize(CustomerSiteDTO customerSite, IList<Bradefen.Data.WebServices.Monitoring.AssetManagementDeviceDTO> customerDevices)
        {
            CustomerSite = customerSite;
            CustomerDevices = customerDevices;
            // Taken from the stored DTO. A site whose I3D is 0 makes its categories select devices
            // that have no site.
            SiteI3D = CustomerSite.I3D;

            return Task.CompletedTask;
        }

        public override async Task LoadData()
        {
            await CreateChildren();
        }
    }
}
