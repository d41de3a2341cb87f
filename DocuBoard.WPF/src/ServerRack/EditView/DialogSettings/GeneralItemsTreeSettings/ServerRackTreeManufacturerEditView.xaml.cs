/*
 * Code-behind for the manufacturer edit dialog; the constructor only loads the XAML markup through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.ServerRack.EditView.DialogSettings.GeneralItemsTreeSettings
{
    /// <summary>
    /// Interaction logic for ServerRackTreeManufacturerEditView.xaml
    /// </summary>
    public partial class ServerRackTreeManufacturerEditView : UserControl
    {
        public ServerRackTreeManufacturerEditView()
        {
            InitializeComponent();
        }
    }
}
