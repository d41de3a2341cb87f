/*
 * Code-behind for a WPF user control; its constructor only runs InitializeComponent to load the
 * XAML markup.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.Powershell {
	/// <summary>
	/// Interaction logic for PowershellCheckOutputResultDetailsView.xaml
	/// </summary>
	public partial class PowershellCheckOutputResultDetailsView : UserControl {
		public PowershellCheckOutputResultDetailsView() {
			InitializeComponent();
		}
	}
}
