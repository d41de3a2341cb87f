namespace DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment
{
    /// <summary>
    /// Setting names of the custom category columns the conditions read.
    /// </summary>
    internal static class Constants
    {
        /// <summary>
        /// Name of the settings that hold a column's selectable values (one setting per value).
        /// </summary>
        public const string FieldTypeUserFieldName = "Items";
    }
}
