using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateCategoriesSaveOrUpdateRequest
    {
        public WindowsUpdateCategoriesSaveOrUpdateRequest(object _requestOriginHost, List<WindowsUpdateCategoryDTO> categories)
        {
            _requestOriginHost = _requestOriginHost;
            Categories = categories;
        }

        public object _requestOriginHost { get; set; }

        public List<WindowsUpdateCategoryDTO> Categories { get; set; }
    }
}
