namespace DocuBoard.WPF.Setup
{
    /// <summary>
    /// Right ID of the agent interface settings page (AuthenticationHandler.HasRight). Its own ID is not in the
    /// code: it is the settings right (20800083) that the other settings pages check.
    /// </summary>
    public static class RechteId
    {
        public const int Ändern_Agentkonfiguration = 20800083;
    }
}
