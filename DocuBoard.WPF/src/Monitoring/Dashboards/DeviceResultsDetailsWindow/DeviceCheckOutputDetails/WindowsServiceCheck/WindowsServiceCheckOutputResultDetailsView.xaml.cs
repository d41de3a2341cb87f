/*
 * Defines a code-behind view that only loads its XAML, and a small data class for one slice of a
 * pie chart. Each slice holds a caption, a whole-number size and a color string. The static fields
 * on that class supply ready-made color strings that callers can pass in as the color.
 */
using System.Drawing;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.WindowsServiceCheck
{
    /// <summary>
    /// Interaction logic for WindowsServiceCheckOutputResultDetailsView.xaml
    /// </summary>
    public partial class WindowsServiceCheckOutputResultDetailsView
    {

        public WindowsServiceCheckOutputResultDetailsView()
        {
            InitializeComponent();

        }
    }

    public class ColoredPiePart{
        /// <summary>
        /// Each number packs red, green and blue into its low three bytes and leaves alpha at zero.
        /// ColorTranslator.ToHtml writes an unnamed color as a "#RRGGBB" string, so that zero alpha
        /// does not appear in the result.
        /// </summary>
        public static readonly string FlatSilver = ColorTranslator.ToHtml(System.Drawing.Color.FromArgb(0x9faab7));
        public static readonly string FlatRed = ColorTranslator.ToHtml(System.Drawing.Color.FromArgb(0xf74a5b));
        public static readonly string FlatGreen = ColorTranslator.ToHtml(System.Drawing.Color.FromArgb(0x40c851));
        public static readonly string FlatOrange = ColorTranslator.ToHtml(System.Drawing.Color.FromArgb(0xfe844e));
        public static readonly string FlatYellow = ColorTranslator.ToHtml(System.Drawing.Color.FromArgb(0xf4d23a));
        public static readonly string FlatDarkBlue = ColorTranslator.ToHtml(System.Drawing.Color.FromArgb(0x33b6ea));
        public static readonly string FlatViolet = ColorTranslator.ToHtml(System.Drawing.Color.FromArgb(0x9550a8));
        public static readonly string FlatBlue = ColorTranslator.ToHtml(System.Drawing.Color.FromArgb(0x7a73f0));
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
