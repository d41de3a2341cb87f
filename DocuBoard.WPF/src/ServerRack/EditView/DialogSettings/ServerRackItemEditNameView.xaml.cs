/*
 * Code-behind for the item rename dialog, which only loads its XAML markup through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.ServerRack.EditView.DialogSettings
{
    /// <summary>
    /// Interaction logic for ServerRackItemEditNameView.xaml
    /// </summary>
    public partial class ServerRackItemEditNameView : UserControl
    {
        public ServerRackItemEditNameView()
        {
            InitializeComponent();
        }
    }
}
