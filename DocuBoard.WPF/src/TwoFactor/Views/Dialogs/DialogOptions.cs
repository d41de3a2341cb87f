namespace DocuBoard.WPF.Views.TwoFactor.Views.Dialogs
{
    /// <summary>
    /// Whose data the user-data dialog asks for.
    /// </summary>
    public enum DialogOptions
    {
        DomainJoinedUser,
        LastNonDomainJoinedUser,
        AnotherNonDomainJoinedUser,
        CustomUser
    }
}
