/*
 * Holds one slice of a pie chart: an optional label, an integer size and a color string, plus
 * shared hex color constants to pass in as that color.
 */
namespace DocuBoard.WPF.Views.AntiVirManagment.Dashboard
{
    public class ColoredPiePart
    {
        /// <summary>
        /// Stores the arguments as given; nothing validates the color string or checks that the
        /// value is positive.
        /// </summary>
        public ColoredPiePart(string? description, int value, string color)
        {
            Description = description;
            Value = value;
            Color = color;
        }

        #region Static

        /// <summary>
        /// Shared color choices, each in #rrggbb hex form, for the color argument.
        /// </summary>
        public static readonly string FlatRed = "#e74c3c";
        public static readonly string FlatGreen = "#2ecc71";
        public static readonly string FlatDefBlue = "#3498db";
        public static readonly string FlatGdGreen = "#8ABF00";
        public static readonly string FlatCoreRed = "#ca0026";
        public static readonly string FlatGray = "#cccccc";

        #endregion

        #region Properties

        public string? Description { get; set; }
        public int Value { get; set; }
        public string? Color { get; set; }

        #endregion
    }
}
