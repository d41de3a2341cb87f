namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic
{
    /// <summary>
    /// Date and time formats of the documentation's date variables.
    /// </summary>
    internal static class Constants
    {
        public static string GetFormatDocumentationDateAndTime() => "dd.MM.yyyy HH:mm";

        public static string GetFormatDocumentationDate() => "dd.MM.yyyy";

        public static string GetFormatDocumentationTime() => "HH:mm";

        public static string GetFormatDocumentationDay() => "dddd";

        public static string GetFormatDocumentationMonth() => "MMMM";

        public static string GetFormatDocumentationYear() => "yyyy";
    }
}
