namespace TaldaLia.Bradefen.WebServices.Entities.Accounts
{
    /// <summary>
    /// How an account's data are laid out.
    /// </summary>
    public enum AccountDisplayStructure
    {
        Standard
    }
}
