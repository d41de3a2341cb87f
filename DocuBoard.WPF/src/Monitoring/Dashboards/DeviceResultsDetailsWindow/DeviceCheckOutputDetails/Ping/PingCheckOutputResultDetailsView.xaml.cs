/*
 * Code-behind for a WPF user control; the constructor does nothing beyond InitializeComponent,
 * which loads its XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.Ping {
	/// <summary>
	/// Interaction logic for PingCheckOutputResultDetailsView.xaml
	/// </summary>
	public partial class PingCheckOutputResultDetailsView : UserControl {
		public PingCheckOutputResultDetailsView() {
			InitializeComponent();
		}
	}
}
