using System.Windows.Media;

namespace DocuBoard.WPF
{
    /// <summary>
    /// The application's chart colours.
    /// </summary>
    public static class ApplicationColors
    {
        public static readonly Color Blue = Color.FromRgb(0x00, 0x78, 0xD7);

        public static readonly Color BlueDark = Color.FromRgb(0x00, 0x3E, 0x7E);

        public static readonly Color BlueLight = Color.FromRgb(0x6C, 0xB8, 0xF0);

        public static readonly Color Orange = Color.FromRgb(0xF7, 0x94, 0x1D);
    }
}
