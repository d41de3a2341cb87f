using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateCategoriesSaveOrUpdateRequest
    {
        public WindowsUpdateCategoriesSaveOrUpdateRequest(object requestOriginHost, List<WindowsUpdateCategoryDTO> categories)
        {
            RequestOriginHost = requestOriginHost;
            Categories = categories;
        }

        public List<WindowsUpdateCategoryDTO> Categories { get; set; }

        public object RequestOriginHost { get; set; }
    }
}
