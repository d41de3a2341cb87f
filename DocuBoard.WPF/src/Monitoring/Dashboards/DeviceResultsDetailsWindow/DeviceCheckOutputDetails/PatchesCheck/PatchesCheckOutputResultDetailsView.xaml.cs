/*
 * Code-behind for a WPF user control; the constructor just calls InitializeComponent to load the
 * XAML markup.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.PatchesCheck {
	/// <summary>
	/// Interaction logic for PatchesCheckOutputResultDetailsView.xaml
	/// </summary>
	public partial class PatchesCheckOutputResultDetailsView : UserControl {
		public PatchesCheckOutputResultDetailsView() {
			InitializeComponent();
		}
	}
}
