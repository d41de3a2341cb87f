using System;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects
{
    public class WindowsUpdateHistoryDTO
    {
        public int DeviceI3D { get; set; }

        public DateTime ExecutionTime { get; set; }

        public long I3D { get; set; }

        public string Information { get; set; }

        public bool IsSuccess { get; set; }

        public WindowsUpdateInstallationKind Kind { get; set; }

        public string Title { get; set; }

        public string UpdateID { get; set; }
    }
}
