/*
 * Code-behind of the service-picking dialog view; its constructor only loads the XAML-defined
 * layout through InitializeComponent, with no other logic in this class.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Settings.Monitoring.WinServiceSettings
{
    /// <summary>
    /// Interaction logic for MonitoringExcludedServiceCheckAddNameView.xaml
    /// </summary>
    public partial class MonitoringExcludedServiceCheckAddNameView : UserControl
    {
        public MonitoringExcludedServiceCheckAddNameView()
        {
            InitializeComponent();
        }
    }
}
