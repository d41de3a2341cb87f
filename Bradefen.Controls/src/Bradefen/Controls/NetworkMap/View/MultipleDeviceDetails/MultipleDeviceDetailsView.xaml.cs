/*
 * Code-behind for the multi-device details view, exposing its DataContext as a typed view model.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace Bradefen.Controls.NetworkMap.View.MultipleDeviceDetails;

public partial class MultipleDeviceDetailsView : UserControl
{
    /// <summary>
    /// Yields null when the DataContext is unset or is any other type.
    /// </summary>
    public MultipleDeviceDetailsViewModel ViewModel => DataContext as MultipleDeviceDetailsViewModel;

    public MultipleDeviceDetailsView()
    {
        this.InitializeComponent();
    }
}
