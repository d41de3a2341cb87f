using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot;
using DocuBoard.WPF.Views.DriverDepot.DriverDepotDownload;

namespace DocuBoard.WPF.Views.DriverDepot.DriverDepotManagement
{
    /// <summary>
    /// A driver version with its driver and the models it is assigned to.
    /// </summary>
    public class DriverDepotDriverVersionViewModel : AssetManagementDriverDepotDriverVersionDTO
    {
        public DriverDepotDriverVersionViewModel(AssetManagementDriverDepotDriverVersionDTO dto)
        {
            I3D = dto.I3D;
            Name = dto.Name;
            DriverI3D = dto.DriverI3D;
            CreatedDate = dto.CreatedDate;
            ReleaseDate = dto.ReleaseDate;
            FileGuid = dto.FileGuid;
            FileSize = dto.FileSize;
            FileUpdateDate = dto.FileUpdateDate;
        }

        public DriverDepotDriverViewModel Driver { get; set; }

        public List<AssetManagementDriverDepotModelDTO> Models { get; } = new List<AssetManagementDriverDepotModelDTO>();
    }
}
