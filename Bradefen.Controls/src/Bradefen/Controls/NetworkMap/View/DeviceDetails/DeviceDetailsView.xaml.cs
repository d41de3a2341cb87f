/*
 * Code-behind for the device details view: it builds the XAML-defined visual tree, then sets the
 * given view model as its data context so the bindings resolve against it.
 */
using System.Windows;
using System.Windows.Controls;

namespace Bradefen.Controls.NetworkMap.View.DeviceDetails
{
    /// <summary>
    /// Interaktionslogik für DeviceDetailsView.xaml
    /// </summary>
    public partial class DeviceDetailsView : UserControl
    {
        public DeviceDetailsView(DeviceDetailsViewModel viewModel)
        {
            InitializeComponent();
            this.DataContext = viewModel;
        }
    }
}
