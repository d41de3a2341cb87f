namespace TaldaLia.Bradefen.WebServices.Entities.Accounts
{
    public class SaveAccountVPNAccessesRequest
    {
    }
}
