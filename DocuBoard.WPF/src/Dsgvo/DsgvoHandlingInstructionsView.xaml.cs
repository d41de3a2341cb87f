/*
 * Code-behind for a user control; its constructor only loads the control's XAML-defined content.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Dsgvo
{
    public partial class DsgvoHandlingInstructionsView : UserControl
    {
        public DsgvoHandlingInstructionsView()
        {
            InitializeComponent();
        }
    }
}
