namespace DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard.Monitoring
{
    /// <summary>
    /// One colored segment of a dashboard pie chart; Color holds a hex string such as FlatRed.
    /// </summary>
    public class ColoredPiePart
    {
        public static readonly string Emerald = "#2ecc71";

        public static readonly string FlatRed = "#e74c3c";

        public static readonly string FlatYellow = "#f1c40f";

        public static readonly string FlatOrange = "#d35400";

        public static readonly string FlatBlue = "#3498db";

        public ColoredPiePart(string description, int value, string color)
        {
            Description = description;
            Value = value;
            Color = color;
        }

        public string Description { get; set; }

        public int Value { get; set; }

        public string Color { get; set; }
    }
}
