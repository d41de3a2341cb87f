namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter
{
    public class WindowsUpdatePolicyAssignmentDeleteByFilterRequest
    {
        public WindowsUpdatePolicyAssignmentDeleteByFilterRequest(object requestOriginHost, WindowsUpdatePolicyFilter request)
        {
            RequestOriginHost = requestOriginHost;
            Request = request;
        }

        public WindowsUpdatePolicyFilter Request { get; set; }

        public object RequestOriginHost { get; set; }
    }
}
