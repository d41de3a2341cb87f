using System.Collections.Generic;
using Bradefen.Interfaces.RMMMonitoring;

namespace TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring
{
    public class MonCheckToDeviceAssignmentDTO
    {
        public int DeviceI3D { get; set; }

        public int MonCheckI3D { get; set; }

        public int? TargetDeviceI3D { get; set; }

        public MonCheckDeviceType? TargetDeviceType { get; set; }

        public List<MonCheckToDeviceAssignmentDTO> ObjectToList()
        {
            return new List<MonCheckToDeviceAssignmentDTO> { this };
        }
    }
}
