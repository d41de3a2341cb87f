using Bradefen.Interfaces.DocuBoard.Device;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates
{
    public class AssetManagementWindowsUpdateAutoUpdateApprovalDTO
    {
        public WindowsUpdatesActionKindEnum Critical { get; set; }

        public WindowsUpdatesActionKindEnum Important { get; set; }

        public WindowsUpdatesActionKindEnum Low { get; set; }

        public WindowsUpdatesActionKindEnum Moderate { get; set; }

        public WindowsUpdatesActionKindEnum Other { get; set; }
    }
}
