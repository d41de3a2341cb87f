using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.FileSizeCheck
{
	/// <summary>
	///     Shows the result of the file size check
	/// </summary>
	public partial class FileSizeCheckOutputResultDetailsView : UserControl
	{
		/// <summary>
		///     Instantiates the control
		/// </summary>
		public FileSizeCheckOutputResultDetailsView()
		{
			// Builds the visual tree declared in the matching XAML; the view has no other
			// code-behind logic.
			InitializeComponent();
		}
	}
}
