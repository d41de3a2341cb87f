namespace Bradefen.Controls.PasswordManager.Dialogs
{
    /// <summary>
    /// Which accounts the account search looks through.
    /// </summary>
    public enum SearchAccountMode
    {
        Customer,
        Supplier
    }
}
