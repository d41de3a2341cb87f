using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateCategoryToUpdateSaveOrUpdateRequest
    {
        public WindowsUpdateCategoryToUpdateSaveOrUpdateRequest(object _requestOriginHost, List<WindowsUpdateCategoryToUpdateDTO> categoryAssignments)
        {
            _requestOriginHost = _requestOriginHost;
            CategoryAssignments = categoryAssignments;
        }

        public object _requestOriginHost { get; set; }

        public List<WindowsUpdateCategoryToUpdateDTO> CategoryAssignments { get; set; }
    }
}
