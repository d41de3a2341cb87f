using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateCategoryToUpdateSaveOrUpdateRequest
    {
        public WindowsUpdateCategoryToUpdateSaveOrUpdateRequest(object _requestOriginHost, List<WindowsUpdateCategoryToUpdateDTO> categoryAssignments)
        {
            // TODO _requestOriginHost
            // TODO categoryAssignments
        }
    }
}
