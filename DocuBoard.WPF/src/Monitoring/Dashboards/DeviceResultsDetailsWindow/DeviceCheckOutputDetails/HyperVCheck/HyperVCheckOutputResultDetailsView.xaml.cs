using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.HyperVCheck
{
	/// <summary>
	///     Interaction logic for HyperVCheckOutputResultDetails.xaml
	/// </summary>
	public partial class HyperVCheckOutputResultDetailsView : UserControl
	{
		/// <summary>
		///     Instantiates the control
		/// </summary>
		public HyperVCheckOutputResultDetailsView()
		{
			// Builds the visual tree declared in the matching XAML; the view has no other
			// code-behind logic.
			InitializeComponent();
		}
	}
}
