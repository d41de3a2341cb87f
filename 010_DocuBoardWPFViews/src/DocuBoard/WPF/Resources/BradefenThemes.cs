namespace DocuBoard.WPF.Resources
{
    /// <summary>
    /// The theme's status colours, as colour strings for bindings.
    /// </summary>
    public static class BradefenThemes
    {
        public const string GlobalGreenColor = "#FF5CB85C";

        public const string GlobalRedColor = "#FFD9534F";
    }
}
