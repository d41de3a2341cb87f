namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter
{
    public class WindowsUpdatePolicyAssignmentGetByFilterRequest
    {
        public WindowsUpdatePolicyAssignmentGetByFilterRequest(object requestOriginHost, WindowsUpdatePolicyFilter request)
        {
            RequestOriginHost = requestOriginHost;
            Request = request;
        }

        public WindowsUpdatePolicyFilter Request { get; set; }

        public object RequestOriginHost { get; set; }
    }
}
