/*
 * Code-behind for the device overview tabs view, plus a tab item that holds a header, a device tab
 * and a view model. When the tab item is selected, it hands the selection on to its view model.
 */
using Bradefen.Core.Extensions;
using TaldaLia.Bradefen.WebServices.Entities.Customer;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.CustomerSiteDeviceOverview;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.DeviceBackupTaskDefinition;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Hypervisor;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MachineConfiguration;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.License;
using DocuBoard.Common.Helper;
using DocuBoard.WPF.Resources;
using DocuBoard.DataObjects.Enums;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.CustomerSiteDeviceOverview.Controls
{
    public partial class CustomerSiteDeviceOverviewTabsView
    {
        public CustomerSiteDeviceOverviewTabsView()
        {
            InitializeComponent();
        }
    }

    public class CustomerSiteDeviceOverviewTabItem
    {
        public string Header { get; set; }
        public CustomerSiteDeviceOverviewDeviceTab DeviceTab { get; set; }
        public CustomerSiteDeviceOverviewViewModel ViewModel { get; set; }

        /// <summary>
        /// ViewModel must be assigned before this runs; otherwise the call throws a
        /// NullReferenceException.
        /// </summary>
        public void OnSelected()
        {
            ViewModel.OnSelected();
        }
    }

}
