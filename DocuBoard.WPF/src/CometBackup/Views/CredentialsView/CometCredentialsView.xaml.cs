/*
 * Code-behind for a WPF user control; its constructor only loads the XAML-defined content.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.CometBackup.Views.CredentialsView
{
    public partial class CometCredentialsView : UserControl
    {
        public CometCredentialsView()
        {
            InitializeComponent();
        }
    }
}
