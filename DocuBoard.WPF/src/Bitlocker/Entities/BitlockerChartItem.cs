using System.Windows.Media;

namespace DocuBoard.WPF.Views.Bitlocker.Entities
{
    /// <summary>
    /// One pie slice: its label, the number of devices and its colour.
    /// </summary>
    public class BitlockerChartItem
    {
        public string Argument { get; set; }

        public int Count { get; set; }

        public Color Color { get; set; }
    }
}
