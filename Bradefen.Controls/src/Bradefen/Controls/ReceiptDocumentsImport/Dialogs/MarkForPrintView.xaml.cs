/*
 * Code-behind for a WPF user control with no logic of its own; InitializeComponent builds the
 * XAML-defined content.
 */
using System.Windows.Controls;

namespace Bradefen.Controls.ReceiptDocumentsImport.Dialogs
{
public partial class MarkForPrintView : UserControl
{
public MarkForPrintView()
{
InitializeComponent();
}
}
}
