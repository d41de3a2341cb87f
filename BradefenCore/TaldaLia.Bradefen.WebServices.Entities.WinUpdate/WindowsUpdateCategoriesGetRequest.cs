using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateCategoriesGetRequest
    {
        public WindowsUpdateCategoriesGetRequest(object _requestOriginHost, WindowsUpdateCategoryFilter filter)
        {
            // TODO _requestOriginHost
            // TODO filter
        }
    }
}
