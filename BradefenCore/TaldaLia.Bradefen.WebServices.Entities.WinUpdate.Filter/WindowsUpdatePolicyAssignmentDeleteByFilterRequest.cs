namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter
{
    public class WindowsUpdatePolicyAssignmentDeleteByFilterRequest
    {
        public WindowsUpdatePolicyAssignmentDeleteByFilterRequest(object _requestOriginHost, WindowsUpdatePolicyFilter request)
        {
            // TODO _requestOriginHost
            // TODO request
        }
    }
}
