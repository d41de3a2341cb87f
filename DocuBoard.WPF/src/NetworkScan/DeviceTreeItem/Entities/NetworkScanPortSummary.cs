/*
 * Holds one group of scanned ports with a label, a count and a display colour, used for status
 * totals and per-service groupings.
 */
using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.NMap;

// ReSharper disable once CheckNamespace
namespace DocuBoard.WPF.Views.NetworkScan.DeviceTreeItem.Entities
{
    public class NetworkScanPortSummary
    {
        public List<AssetManagementNetworkScanPortDTO> Ports { get; set; }
        public string Status { get; set; }
        public int PortCount { get; set; }
        public string Color { get; set; }
    }
}
