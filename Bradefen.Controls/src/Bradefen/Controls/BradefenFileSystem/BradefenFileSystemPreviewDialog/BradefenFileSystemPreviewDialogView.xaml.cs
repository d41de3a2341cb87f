/*
 * WPF user control code-behind for a preview dialog whose only code loads its markup layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace Bradefen.Controls.BradefenFileSystem.BradefenFileSystemPreviewDialog
{
    /// <summary>
    /// Interaction logic for BradefenFileSystemPreviewDialogView.xaml
    /// </summary>
    public partial class BradefenFileSystemPreviewDialogView : UserControl
    {
        public BradefenFileSystemPreviewDialogView()
        {
            // Creates the markup's elements, so it must run before any named element is used.
            InitializeComponent();
        }
    }
}
