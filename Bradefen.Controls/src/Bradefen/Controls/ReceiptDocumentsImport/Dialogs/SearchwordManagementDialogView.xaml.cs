/*
 * Code-behind for a WPF user control; its constructor only runs InitializeComponent, which builds
 * the content from the XAML.
 */
using System.Windows.Controls;

namespace Bradefen.Controls.ReceiptDocumentsImport.Dialogs
{
public partial class SearchwordManagementDialogView : UserControl
{
public SearchwordManagementDialogView()
{
InitializeComponent();
}
}
}
