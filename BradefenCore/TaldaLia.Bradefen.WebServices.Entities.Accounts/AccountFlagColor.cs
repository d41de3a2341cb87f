namespace TaldaLia.Bradefen.WebServices.Entities.Accounts
{
    /// <summary>
    /// The colour an account is flagged with.
    /// </summary>
    public enum AccountFlagColor
    {
        NoFlag
    }
}
