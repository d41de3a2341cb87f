using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.HttpCheck
{
	/// <summary>
	///     Interaction logic for HttpCheckOutputResultDetails.xaml
	/// </summary>
	public partial class HttpCheckOutputResultDetailsView : UserControl
	{
		/// <summary>
		///     Instantiates the control
		/// </summary>
		public HttpCheckOutputResultDetailsView()
		{
			// Builds the visual tree declared in the matching XAML; the view has no other
			// code-behind logic.
			InitializeComponent();
		}
	}
}
