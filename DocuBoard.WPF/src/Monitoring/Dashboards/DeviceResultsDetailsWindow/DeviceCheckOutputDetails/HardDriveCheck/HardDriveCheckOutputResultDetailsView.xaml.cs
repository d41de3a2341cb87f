using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.HardDriveCheck
{
	/// <summary>
	///     Interaction logic for HardDriveCheckOutputResultDetailsView.xaml
	/// </summary>
	public partial class HardDriveCheckOutputResultDetailsView : UserControl
	{
		/// <summary>
		///     Instantiates the control
		/// </summary>
		public HardDriveCheckOutputResultDetailsView()
		{
			// Builds the visual tree declared in the matching XAML; the view has no other
			// code-behind logic.
			InitializeComponent();
		}
	}
}
