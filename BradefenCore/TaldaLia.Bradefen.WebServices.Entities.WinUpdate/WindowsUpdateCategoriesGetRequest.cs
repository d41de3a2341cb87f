using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateCategoriesGetRequest
    {
        public WindowsUpdateCategoriesGetRequest(object requestOriginHost, WindowsUpdateCategoryFilter filter)
        {
            RequestOriginHost = requestOriginHost;
            Filter = filter;
        }

        public WindowsUpdateCategoryFilter Filter { get; set; }

        public object RequestOriginHost { get; set; }
    }
}
