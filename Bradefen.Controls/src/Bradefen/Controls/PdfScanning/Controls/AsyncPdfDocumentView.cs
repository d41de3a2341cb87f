/*
 * Defines two enums: which page to target (any, first, last, custom) and whether a value is found
 * at a fixed location or relative to search text.
 */
using System.Windows;
using System.Windows.Controls;
using Bradefen.Controls.PdfScanning.Controls;
using Bradefen.Controls.Properties;
using DevExpress.Pdf;

namespace Bradefen.Controls.PdfScanning.Controls
{
    public enum PageKind
    {
        Any,
        FirstPage,
        LastPage,
        Custom
    }

    public enum StrategyKind
    {
        FixedLocation,
        RelativeToSearchText
    }
}
