/*
 * Dialog window for creating a new asset management device that binds to its view model and closes
 * with that view model's RequestClose result.
 */
using System.Diagnostics.CodeAnalysis;
using DevExpress.Xpf.Core;

namespace Bradefen.Controls.NetworkMap.View.NewAssetManagementDevice;

public partial class NewAssetManagementDeviceWindowView : DXWindow
{
    public NewAssetManagementDeviceWindowView(NewAssetManagementDeviceWindowViewModel viewModel)
    {
        this.InitializeComponent();
        DataContext = viewModel;
        viewModel.RequestClose += ViewModelOnRequestClose;
    }

    private void ViewModelOnRequestClose(object sender, bool? b)
    {
        DialogResult = b;
        Close();
    }
}
