/*
 * Holds one labelled integer value with a colour string, plus four fixed hex colour strings to
 * pass as that colour.
 */
namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings
{
    public class ColoredPiePart
    {

        public static readonly string FlatRed = "#e74c3c";

        public static readonly string FlatGreen = "#27ae60";

        public static readonly string FlatYellow = "#f1c40f";

        public static readonly string FlatOrange = "#d35400";

        /// <summary>
        /// Stores the arguments as given, with no check on the value range or the colour format.
        /// </summary>
        public ColoredPiePart(string description, int value, string color) 
        {
            this.Description = description; 
            this.Value = value;
            this.Color = color;
        }

        public string Description { get; set; }
        public int Value { get; set; }
        public string Color { get; set; }
    }
}
