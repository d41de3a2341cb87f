using System;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects
{
    public class WindowsUpdateJobDTO
    {
        public int DeviceI3D { get; set; }

        public bool ExecuteInstant { get; set; }

        public bool ExecuteOnPolicy { get; set; }

        public long I3D { get; set; }

        public bool RebootAfterExecution { get; set; }

        public DateTime? ScheduledExecution { get; set; }

        public WindowsUpdateJobState State { get; set; }

        public string UpdateID { get; set; }
    }
}
