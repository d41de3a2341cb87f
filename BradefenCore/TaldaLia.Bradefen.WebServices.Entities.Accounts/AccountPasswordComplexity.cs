namespace TaldaLia.Bradefen.WebServices.Entities.Accounts
{
    /// <summary>
    /// How complex an account's passwords must be.
    /// </summary>
    public enum AccountPasswordComplexity
    {
        Low
    }
}
