using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateCategoriesSaveOrUpdateRequest
    {
        public WindowsUpdateCategoriesSaveOrUpdateRequest(object _requestOriginHost, List<WindowsUpdateCategoryDTO> categories)
        {
            // TODO _requestOriginHost
            // TODO categories
        }
    }
}
