/*
 * Bundles an antivirus threat with its device and customer as plain settable properties that raise
 * no change notification.
 */
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using DocuBoard.WPF.Views.AntiVirManagment.Dashboard;

namespace DocuBoard.WPF.Views.GDataDashboard.Models
{
    public class AntivirusThreatModel
    {
        public AntivirusThreat Threat { get; set; }
        public AssetManagementDeviceTreeInformationDTO Device { get; set; }
        public Bradefen.Data.WebServices.Sales.Customers.CustomerPreviewDTO Customer { get; set; }
    }
}
