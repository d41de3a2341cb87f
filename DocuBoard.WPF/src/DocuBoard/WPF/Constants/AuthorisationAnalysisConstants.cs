namespace DocuBoard.WPF.Constants
{
    /// <summary>
    /// Account SIDs the authorisation analysis treats specially.
    /// </summary>
    public static class AuthorisationAnalysisConstants
    {
        /// <summary>
        /// The well-known SID of the group of all users (Everyone).
        /// </summary>
        public const string EachUsers = "S-1-1-0";
    }
}
