/*
 * Input for a folder search: target machines, each with a device number and host name, plus domain
 * credentials and customer and device numbers.
 */
using System.Collections.Generic;

namespace DocuBoard.Contracts.NTFS.DataObjects
{
    public class SearchNTFSFolderFilter
    {
        public List<MachineInformation> MachineNames { get; set; }

        public string DomainName { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public int CustomerI3D { get; set; }

        public int DeviceI3D { get; set; }
    }

    public class MachineInformation
    {
        public int DeviceI3D { get; set; }
        public string HostName { get; set; }
    }
}
