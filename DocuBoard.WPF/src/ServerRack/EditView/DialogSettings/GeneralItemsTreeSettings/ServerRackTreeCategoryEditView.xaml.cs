/*
 * Code-behind for the category edit view. After loading the XAML markup, it resolves a
 * ServerRackTreeCategoryEditViewModel from the Caliburn.Micro container and keeps it in a private
 * field.
 */
using System.Windows.Controls;
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.ServerRack.EditView.DialogSettings.GeneralItemsTreeSettings
{
    /// <summary>
    /// Interaction logic for ServerRackTreeCategoryEditView.xaml
    /// </summary>
    public partial class ServerRackTreeCategoryEditView : UserControl
    {
        private readonly ServerRackTreeCategoryEditViewModel _viewModel;

        public ServerRackTreeCategoryEditView()
        {
            InitializeComponent();

            _viewModel = IoC.Get<ServerRackTreeCategoryEditViewModel>();
        }
    }
}
