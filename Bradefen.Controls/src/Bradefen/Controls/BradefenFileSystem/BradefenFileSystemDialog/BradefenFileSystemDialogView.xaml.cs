/*
 * WPF user control code-behind whose only code loads the layout defined in its markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace Bradefen.Controls.BradefenFileSystem.BradefenFileSystemDialog
{
    /// <summary>
    /// Interaction logic for BradefenFileSystemDialogView.xaml
    /// </summary>
    public partial class BradefenFileSystemDialogView : UserControl
    {
        public BradefenFileSystemDialogView()
        {
            // Builds the markup's elements; nothing named in the markup exists before this call.
            InitializeComponent();
        }
    }
}
