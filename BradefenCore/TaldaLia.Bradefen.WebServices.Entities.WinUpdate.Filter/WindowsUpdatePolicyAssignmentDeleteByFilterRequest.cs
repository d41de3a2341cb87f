namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter
{
    public class WindowsUpdatePolicyAssignmentDeleteByFilterRequest
    {
        public WindowsUpdatePolicyAssignmentDeleteByFilterRequest(object _requestOriginHost, WindowsUpdatePolicyFilter request)
        {
            _requestOriginHost = _requestOriginHost;
            Request = request;
        }

        public object _requestOriginHost { get; set; }

        public WindowsUpdatePolicyFilter Request { get; set; }
    }
}
