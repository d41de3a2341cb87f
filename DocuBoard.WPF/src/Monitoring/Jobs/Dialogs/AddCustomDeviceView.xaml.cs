/*
 * Code-behind for a WPF user control whose constructor only loads the control's XAML layout
 * through InitializeComponent and adds no behaviour of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Jobs.Dialogs
{
    /// <summary>
    /// Interaktionslogik für AddCustomDeviceView.xaml
    /// </summary>
    public partial class AddCustomDeviceView : UserControl
    {
        public AddCustomDeviceView()
        {
            InitializeComponent();
        }
    }
}
