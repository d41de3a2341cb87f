/*
 * Code-behind for the check details view. The constructor only loads the XAML layout through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.EvteToCheck
{
	/// <summary>
	/// Interaktionslogik für EvteToCheckOutputResultDetailsView.xaml
	/// </summary>
	public partial class EvteToCheckOutputResultDetailsView : UserControl
	{
		public EvteToCheckOutputResultDetailsView()
		{
			this.InitializeComponent();
		}
	}
}
