namespace DocuBoard.WPF.Views.Monitoring.ImportChecks
{
    /// <summary>
    /// Turns a property name into the binding path of a grid column.
    /// </summary>
    internal static class Wrap
    {
        public static string It(string propertyName)
        {
            return propertyName;
        }
    }
}
