/*
 * Code-behind for the default file viewer's XAML control; the constructor only loads the markup
 * defined in that XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Bradefen.Controls.FileViewer
{
    /// <summary>
    /// Interaction logic for DefaultFileViewerView.xaml
    /// </summary>
    public partial class DefaultFileViewerView : UserControl
    {
        public DefaultFileViewerView()
        {
            InitializeComponent();
        }
    }
}
