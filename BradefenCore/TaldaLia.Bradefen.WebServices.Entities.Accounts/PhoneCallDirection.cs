namespace TaldaLia.Bradefen.WebServices.Entities.Accounts
{
    public enum PhoneCallDirection
    {
    }
}
