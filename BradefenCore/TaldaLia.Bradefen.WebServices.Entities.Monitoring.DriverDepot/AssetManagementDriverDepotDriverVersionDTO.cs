using System;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot
{
    public class AssetManagementDriverDepotDriverVersionDTO
    {
        public DateTime CreatedDate { get; set; }

        public int DriverI3D { get; set; }

        public System.Guid? FileGuid { get; set; }

        public long? FileSize { get; set; }

        public DateTime? FileUpdateDate { get; set; }

        public int I3D { get; set; }

        public string Name { get; set; }

        public DateTime ReleaseDate { get; set; }
    }
}
