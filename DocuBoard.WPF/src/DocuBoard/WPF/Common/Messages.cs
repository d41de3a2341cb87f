namespace DocuBoard.WPF.Common
{
    /// <summary>Names and tags of the jobs the system care center plans.</summary>
    public static class Messages
    {
        public const string PC_NEUSTART = "PC Neustart";
        public const string TAG_AUSGEFUEHRTE_JOBS = "Ausgeführte Jobs";
    }
}
