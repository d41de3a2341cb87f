/*
 * Event message carrying a list of device tree information entries. The list is set once in the
 * constructor and exposed through a get-only property.
 */
using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;

namespace DocuBoard.WPF.Events.Customer
{
    public class OnDeviceCustomerSiteSet
    {
        public OnDeviceCustomerSiteSet(List<AssetManagementDeviceTreeInformationDTO> devices)
        {
            Devices = devices;
        }
        public List<AssetManagementDeviceTreeInformationDTO> Devices { get; }
    }
}
