namespace DocuBoard.WPF.Setup
{
    /// <summary>
    /// Right ID of the password manager settings page (AuthenticationHandler.HasRight). Its own ID is not in the
    /// code: it is the settings right (20800083) that the other settings pages check.
    /// </summary>
    public static class DocuBoardRight
    {
        public const int PasswordmanagerAccess = 20800083;
    }
}
