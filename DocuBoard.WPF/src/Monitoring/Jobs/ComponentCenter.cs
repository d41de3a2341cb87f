namespace DocuBoard.WPF.Views.Monitoring.Jobs
{
    /// <summary>
    /// Hidden texts of the job screens. The table they are taken from is not in the repository, so
    /// nothing is decoded and each reads as an empty string.
    /// </summary>
    internal static class ComponentCenter
    {
        public static string RM_TI_1_3 => string.Empty;
    }
}
