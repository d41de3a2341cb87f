/*
 * Code-behind for the SSH panel control, which only builds the layout declared in its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.RichEdit;

namespace DocuBoard.WPF.Views.PasswordManager.DockPanelViewModels
{
    /// <summary>
    /// Interaction logic for PanelSSHView.xaml
    /// </summary>
    public partial class PanelSSHView : UserControl
    {
        public PanelSSHView()
        {
            // Named elements from the XAML stay null until this call loads the markup.
            InitializeComponent();
        }
    }
}
