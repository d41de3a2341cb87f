using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter;

namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateCategoriesGetRequest
    {
        public WindowsUpdateCategoriesGetRequest(object _requestOriginHost, WindowsUpdateCategoryFilter filter)
        {
            _requestOriginHost = _requestOriginHost;
            Filter = filter;
        }

        public object _requestOriginHost { get; set; }

        public WindowsUpdateCategoryFilter Filter { get; set; }
    }
}
