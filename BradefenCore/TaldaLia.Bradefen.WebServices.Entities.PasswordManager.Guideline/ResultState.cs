namespace TaldaLia.Bradefen.WebServices.Entities.PasswordManager.Guideline
{
    public enum ResultState
    {
        Failed,
        Cancelled,
        Succeeded
    }
}
