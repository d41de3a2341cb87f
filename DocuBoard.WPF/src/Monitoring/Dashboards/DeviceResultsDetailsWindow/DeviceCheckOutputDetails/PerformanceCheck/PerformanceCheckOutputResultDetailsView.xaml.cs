/*
 * Code-behind for a WPF user control; its constructor only calls InitializeComponent, which loads
 * the control's XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.PerformanceCheck {
	/// <summary>
	/// Interaction logic for PerformanceCheckOutputResultDetailsView.xaml
	/// </summary>
	public partial class PerformanceCheckOutputResultDetailsView : UserControl {
		public PerformanceCheckOutputResultDetailsView() {
			InitializeComponent();
		}
	}
}
