namespace DocuBoard.WPF.Resources
{
    /// <summary>Texts of the documentation's hard disk rows.</summary>
    public static class DocumentationPageResource
    {
        /// <summary>A capacity in gigabytes, e.g. "500 GB".</summary>
        public static string HDMaximalDouble => "{0} GB";
    }
}
