/*
 * Code-behind for a WPF user control whose constructor only calls InitializeComponent, which loads
 * the control's XAML markup.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.MSBackupCheck {
	/// <summary>
	/// Interaction logic for MSBackupCheckOutputResultDetailsView.xaml
	/// </summary>
	public partial class MSBackupCheckOutputResultDetailsView : UserControl {
		public MSBackupCheckOutputResultDetailsView() {
			InitializeComponent();
		}
	}
}
