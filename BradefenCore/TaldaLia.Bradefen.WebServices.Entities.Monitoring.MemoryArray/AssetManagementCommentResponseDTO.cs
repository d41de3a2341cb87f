using System.Collections.Generic;
using Bradefen.Data.WebServices.Monitoring;

namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.MemoryArray
{
    public class AssetManagementCommentResponseDTO
    {
        public IList<AssetManagementCommentDTO> Result { get; set; }
    }
}
