namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic
{
    /// <summary>
    /// Texts of the mandator variables of the documentation.
    /// </summary>
    internal static class StringTable
    {
        public static string NoDefaultMandator() => "Es ist kein Standardmandant hinterlegt.";

        public static string ErrorSeparator() => ": ";
    }
}
