/*
 * Code-behind for the text file view. It only loads the XAML.
 */
using System.Windows.Controls;

namespace Bradefen.Controls.FileViewer
{
    /// <summary>
    /// Interaction logic for TextFileViewerView.xaml
    /// </summary>
    public partial class TextFileViewerView : UserControl
    {
        #region Constructor
        public TextFileViewerView()
        {
            InitializeComponent();
        }
        #endregion
    }
}
