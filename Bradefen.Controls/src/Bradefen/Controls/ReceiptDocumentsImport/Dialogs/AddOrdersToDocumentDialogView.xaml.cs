/*
 * Code-behind for a WPF user control whose constructor only calls InitializeComponent to load the
 * control's XAML markup.
 */
using System.Windows.Controls;

namespace Bradefen.Controls.ReceiptDocumentsImport.Dialogs
{
public partial class AddOrdersToDocumentDialogView : UserControl
{
public AddOrdersToDocumentDialogView()
{
InitializeComponent();
}
}
}
