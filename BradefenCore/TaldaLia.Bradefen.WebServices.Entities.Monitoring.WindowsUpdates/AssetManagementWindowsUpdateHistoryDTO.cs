using System;
using Bradefen.Interfaces.DocuBoard.Device;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates
{
    public class AssetManagementWindowsUpdateHistoryDTO
    {
        public int DeviceI3D { get; set; }

        public string ErrorMessage { get; set; }

        public int I3D { get; set; }

        public DateTime? InstallationTime { get; set; }

        public bool IsHidden { get; set; }

        public bool IsInstalled { get; set; }

        public string Reason { get; set; }

        public string Title { get; set; }

        public string UpdateGUID { get; set; }

        public UpdateInstallationKindEnum UpdateInstallationKind { get; set; }
    }
}
