namespace DocuBoard.WPF.Resources
{
    /// <summary>
    /// Fixed, untranslated texts of the client.
    /// </summary>
    public static class ConstantsDocuBoardUi
    {
        public const string Empty = "";

        /// <summary>
        /// Name of the job that restarts a device through its agent.
        /// </summary>
        public const string NeustartAgent = "Neustart Agent";
    }
}
