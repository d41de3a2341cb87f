using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.LoginFailedCheck
{
	/// <summary>
	///     Interaction logic for LoginFailedCheckOutputResultDetails.xaml
	/// </summary>
	public partial class LoginFailedCheckOutputResultDetailsView : UserControl
	{
		/// <summary>
		///     Instantiates the control
		/// </summary>
		public LoginFailedCheckOutputResultDetailsView()
		{
			// Builds the visual tree declared in the matching XAML; the view has no other
			// code-behind logic.
			InitializeComponent();
		}
	}
}
