/*
 * Code-behind for the template drop dialog control; its constructor only loads the XAML layout.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.ServerRack.EditView.DialogSettings.DragDropDialogs
{
    public partial class TemplateDropDialogView : UserControl
    {
        public TemplateDropDialogView()
        {
            InitializeComponent();
        }
    }
}
