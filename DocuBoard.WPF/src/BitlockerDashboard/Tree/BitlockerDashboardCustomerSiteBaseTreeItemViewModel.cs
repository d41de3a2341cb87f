/*
 * Shared base for site nodes. It holds the site id and the customer's device list. CreateChildren
 * adds two category nodes, Server first and Workstation second, and hands both the same SiteI3D
 * and device list; each category then filters that list in its own LoadData. SiteI3D and
 * CustomerDevices must be set before CreateChildren runs, because their values are passed into the
 * categories at creation.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using Bradefen.Interfaces.ItPlaner;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.BitlockerDashboard.Tree
{
    public abstract class BitlockerDashboardCustomerSiteBaseTreeItemViewModel : BitlockerDashboardBaseTreeItemViewModel
    {
        #region Private Members

        private int _siteI3D;
        private IList<Bradefen.Data.WebServices.Monitoring.AssetManagementDeviceDTO> _customerDevices;

        #endregion
        public IList<Bradefen.Data.WebServices.Monitoring.AssetManagementDeviceDTO> CustomerDevices
        {
            get => _customerDevices;
            set
            {
                Set(ref _customerDevices, value);
            }
        }

        public int SiteI3D
        {
            get => _siteI3D;
            set
            {
                Set(ref _siteI3D, value);
            }
        }

        #region Constructor

        protected BitlockerDashboardCustomerSiteBaseTreeItemViewModel(IEventAggregator eventAggregator) : base(eventAggregator)
        {
            Image = new BitmapImage(ResourceLinks.Site16);
        }
        #endregion

        /// <summary>
        /// Runs synchronously and returns a completed task. The two categories are only added here;
        /// their device children appear once each category's own LoadData runs.
        /// </summary>
        protected Task CreateChildren()
        {
            BitlockerDashboardCategoryTreeItemViewModel server = IoC.Get<BitlockerDashboardCategoryTreeItemViewModel>().Initialize(LocalizedStrings.WindowsUpdateManagementCustomerSiteBaseTreeItemViewModel_CreateChildren_Server, ChecklistVirtualObjectKind.Server, SiteI3D, CustomerDevices) ;
            BitlockerDashboardCategoryTreeItemViewModel workstation = IoC.Get<BitlockerDashboardCategoryTreeItemViewModel>().Initialize(LocalizedStrings.WindowsUpdateManagementCustomerSiteBaseTreeItemViewModel_CreateChildren_Workstations, ChecklistVirtualObjectKind.Workstation, SiteI3D, CustomerDevices);

            Children.Add(server);
            Children.Add(workstation);

            return Task.CompletedTask;
        }
    }
}
