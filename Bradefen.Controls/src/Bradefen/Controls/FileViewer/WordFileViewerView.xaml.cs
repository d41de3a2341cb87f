/*
 * Code-behind for the Word file view. It only loads the XAML.
 */
using System.Windows.Controls;

namespace Bradefen.Controls.FileViewer
{
    /// <summary>
    /// Interaction logic for WordFileViewerView.xaml
    /// </summary>
    public partial class WordFileViewerView : UserControl
    {
        #region Constructor
        public WordFileViewerView()
        {
            InitializeComponent();
        }
        #endregion
    }
}
