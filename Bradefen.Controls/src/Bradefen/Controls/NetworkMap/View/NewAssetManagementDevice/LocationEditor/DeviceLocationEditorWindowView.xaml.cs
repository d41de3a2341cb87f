/*
 * Dialog window that takes its view model through the constructor and closes itself when the view
 * model raises RequestClose, forwarding that event's value as the DialogResult.
 */
using System.Diagnostics.CodeAnalysis;
using DevExpress.Xpf.Core;

namespace Bradefen.Controls.NetworkMap.View.NewAssetManagementDevice.LocationEditor;

public partial class DeviceLocationEditorWindowView : DXWindow
{
    public DeviceLocationEditorWindowView(DeviceLocationEditorWindowViewModel viewModel)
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
