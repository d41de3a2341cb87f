/*
 * Code-behind for a WPF user control whose constructor only loads the layout declared in its XAML.
 */
using TaldaLia.Bradefen.WebService;
using System.Windows.Controls;
using System.Windows;
using static TaldaLia.Bradefen.Controls.BradefenFileSystem.BradefenFileSystemView;

namespace TaldaLia.Bradefen.Controls.BradefenFileSystem
{
    /// <summary>
    /// Interaktionslogik für RenameView.xaml
    /// </summary>
    public partial class RenameView : UserControl
    {
        /// <summary>
        /// Without InitializeComponent, the control would lack its XAML-declared child elements.
        /// </summary>
        public RenameView() => InitializeComponent();
    }
}
