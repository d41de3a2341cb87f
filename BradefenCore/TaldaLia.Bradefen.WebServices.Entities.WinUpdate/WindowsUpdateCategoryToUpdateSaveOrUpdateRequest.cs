using System.Collections.Generic;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateCategoryToUpdateSaveOrUpdateRequest
    {
        public WindowsUpdateCategoryToUpdateSaveOrUpdateRequest(object requestOriginHost, List<WindowsUpdateCategoryToUpdateDTO> categoryAssignments)
        {
            RequestOriginHost = requestOriginHost;
            CategoryAssignments = categoryAssignments;
        }

        public List<WindowsUpdateCategoryToUpdateDTO> CategoryAssignments { get; set; }

        public object RequestOriginHost { get; set; }
    }
}
