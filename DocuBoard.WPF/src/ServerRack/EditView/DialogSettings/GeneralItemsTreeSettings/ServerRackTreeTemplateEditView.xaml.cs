/*
 * Code-behind for the template edit dialog; the constructor only loads the XAML markup through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.ServerRack.EditView.DialogSettings.GeneralItemsTreeSettings
{
    /// <summary>
    /// Interaction logic for ServerRackTreeTemplateEditView.xaml
    /// </summary>
    public partial class ServerRackTreeTemplateEditView : UserControl
    {
        public ServerRackTreeTemplateEditView()
        {
            InitializeComponent();
        }
    }
}
