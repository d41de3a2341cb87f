/*
 * Code-behind for the device results view; it only loads the XAML-defined layout through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Jobs
{
    /// <summary>
    /// Interaction logic for MonJobDeviceResultsView.xaml
    /// </summary>
    public partial class MonJobDeviceResultsView : UserControl
    {
        public MonJobDeviceResultsView()
        {
            InitializeComponent();
        }

    }
}
