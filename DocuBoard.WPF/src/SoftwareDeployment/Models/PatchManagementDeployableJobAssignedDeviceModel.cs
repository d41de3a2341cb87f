/*
 * Bundles one assigned object with the device and customer it belongs to, all set through the
 * constructor. The class derives from PropertyChangedBase, but its properties are plain
 * auto-properties, so reassigning them raises no change notification.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using DocuBoard.WPF.Views.SoftwareDeployment.Entities;

namespace DocuBoard.WPF.Views.SoftwareDeployment.Models
{
    public class PatchManagementDeployableJobAssignedDeviceModel : PropertyChangedBase
    {
        public PatchManagementDeployableJobAssignedDeviceModel(PatchManagementDeployableJobAssignedObject assignedObject, AssetManagementDeviceTreeInformationDTO device, CustomerPreviewDTO customer)
        {
            AssignedObject = assignedObject;
            Device = device;
            Customer = customer;
        }

        public PatchManagementDeployableJobAssignedObject AssignedObject { get; set; }
        public AssetManagementDeviceTreeInformationDTO Device { get; set; }
        public CustomerPreviewDTO Customer { get; set; }
    }
}
