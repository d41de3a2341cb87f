using Bradefen.Data.WebServices.Monitoring;

namespace DocuBoard.WPF.Views.ServerRack.EditView.DialogSettings.DragDropDialogs
{
    public partial class TemplateDropDialogViewModel
    {
        // Device classes of the rack drawing: templates are dropped for server devices; power outlets and connectors are drawing objects, no devices.
        private const string DrawingObjectServer = AssetManagementDeviceClassType.Server;
        private const string DrawingObjectPowerOutlet = "PowerOutlet";
        private const string DrawingObjectPowerConnector = "PowerConnector";
    }
}
