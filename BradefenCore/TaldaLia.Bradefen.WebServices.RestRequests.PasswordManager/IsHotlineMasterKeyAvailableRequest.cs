namespace TaldaLia.Bradefen.WebServices.RestRequests.PasswordManager
{
    public class IsHotlineMasterKeyAvailableRequest
    {
    }
}
