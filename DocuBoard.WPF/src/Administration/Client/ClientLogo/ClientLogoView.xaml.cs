/*
 * Code-behind for the client logo view; it only loads its XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Administration.Client.ClientLogo
{
    public partial class ClientLogoView : UserControl
    {
        public ClientLogoView()
        {
            InitializeComponent();
        }
    }
}
