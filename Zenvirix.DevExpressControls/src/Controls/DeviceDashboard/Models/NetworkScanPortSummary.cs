using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.NMap;
using Zenvirix.DevExpressControls.Controls.NetworkScan.Converters;
using DevExpress.Xpf.Core;
namespace Zenvirix.DevExpressControls.Controls.DeviceDashboard.Models
{
    /// <summary>
    /// Represents a summary of an Network Port Scan , including status, port count, and list of ports.
    /// </summary>
    public class NetworkScanPortSummary
    {

        /// <summary>
        /// Gets or sets the list of ports associated with this scan summary.
        /// </summary>
        public List<AssetManagementNetworkScanPortDTO> Ports
        {
            // Set by the producer of the summary. PortCount is stored separately and is not
            // derived from this list.
            get; 
            set; 
        }

        /// <summary>
        /// Gets or sets the status of the port scan (e.g., "Offen", "Geschlossen", "Gefiltert").
        /// </summary>
        public string Status 
        {
            get; 
            set; 
        }

        /// <summary>
        /// Gets or sets the count of ports in this scan summary.
        /// </summary>
        public int PortCount 
        {
            // Kept by hand, so it can differ from Ports.Count if only one of them is set.
            get; 
            set; 
        }
        /// <summary>
        /// Gets or sets the color associated with the status of the port scan.
        /// </summary>
        public string Color
        {
            // Stored as a string so it can be bound directly as a color value in XAML.
            get;
            set;
        }
    }
}
