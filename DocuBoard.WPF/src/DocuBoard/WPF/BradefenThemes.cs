namespace DocuBoard.WPF
{
    /// <summary>
    /// The theme's signal colours as colour strings (for bindings that take a colour by name).
    /// </summary>
    public static class BradefenThemes
    {
        public const string GlobalGreenColor = "#FF5CB85C";

        public const string GlobalRedColor = "#FFD9534F";
    }
}
