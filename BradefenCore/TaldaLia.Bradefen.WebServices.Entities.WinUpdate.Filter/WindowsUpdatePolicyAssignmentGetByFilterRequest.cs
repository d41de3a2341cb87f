namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter
{
    public class WindowsUpdatePolicyAssignmentGetByFilterRequest
    {
        public WindowsUpdatePolicyAssignmentGetByFilterRequest(object _requestOriginHost, WindowsUpdatePolicyFilter request)
        {
            // TODO _requestOriginHost
            // TODO request
        }
    }
}
