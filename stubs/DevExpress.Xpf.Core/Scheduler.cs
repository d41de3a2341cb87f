// Stand-in for DevExpress.Xpf.Scheduler (DevExpress WPF v22.1): the colour extension the code calls.
namespace DevExpress.Xpf.Scheduler
{
    public static class ColorExtension
    {
        public static int ToArgb(this System.Windows.Media.Color color) => (color.A << 24) | (color.R << 16) | (color.G << 8) | color.B;
    }
}
