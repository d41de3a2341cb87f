/*
 * Code-behind for a WPF user control whose constructor only loads its XAML-defined content through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.CometBackup.Views.CometServer
{
    /// <summary>
    /// Interaktionslogik für AddCometServerView.xaml
    /// </summary>
    public partial class AddCometServerView : UserControl
    {
        public AddCometServerView()
        {
            InitializeComponent();
        }
    }
}
