using System.Net;

namespace TaldaLia.Bradefen.WebServices.RestRequests.PasswordManager
{
    public class SetHotlineMasterKeyRequest
    {
        public NetworkCredential Credential { get; set; }
    }
}
