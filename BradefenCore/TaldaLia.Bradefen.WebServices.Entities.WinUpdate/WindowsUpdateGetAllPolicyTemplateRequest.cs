namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate
{
    public class WindowsUpdateGetAllPolicyTemplateRequest
    {
        public WindowsUpdateGetAllPolicyTemplateRequest(object requestOriginHost)
        {
            RequestOriginHost = requestOriginHost;
        }

        public object RequestOriginHost { get; set; }
    }
}
