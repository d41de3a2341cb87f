using DevExpress.XtraRichEdit.API.Native;
using System.Drawing;

namespace Bradefen.Controls.WordProcessing
{
    /// <summary>
    /// A table style for the merged Word document: borders, header row/column and banded rows.
    /// </summary>
    public class WordDocStyle
    {
        public string StyleName { get; set; }

        public Color TableBorderColor { get; set; }

        public TableBorderLineStyle TableBorderLineStyle { get; set; }

        public WordDocTableHeaderMode Mode { get; set; }

        public Color TableHeaderBackgroundColor { get; set; }

        public bool TableHeaderBold { get; set; }

        public Color? TableOddRowBackgroundColor { get; set; }
    }
}
