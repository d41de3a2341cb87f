using System;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Device
{
    public class AssetManagementExMailboxFolderStatisticModel
    {
        public int ID { get; set; }

        public object ModifiedBy { get; set; }

        public DateTime ModifiedOn { get; set; }
    }
}
