using System.Windows.Controls;

namespace TaldaLia.Bradefen.Controls.BradefenFileSystem;
/// <summary>
/// Interaction logic for AddDirectoryView.xaml
/// </summary>
public partial class AddDirectoryView : UserControl
{
    /// <summary>
    /// Builds the element tree from AddDirectoryView.xaml, currently just an empty Grid.
    /// </summary>
    public AddDirectoryView()
    {
        InitializeComponent();
        
    }
}
