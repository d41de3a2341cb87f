/*
 * Code-behind for the default viewer's user control; it only loads the XAML layout.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.DataExplorer.DocumentView
{
    public partial class DefaultViewerView : UserControl
    {
        public DefaultViewerView()
        {
            InitializeComponent();
        }
    }
}
