/*
 * Code-behind for the warranty check details view. Its constructor only loads the XAML layout
 * through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.VendorWarrantyCheck
{
	/// <summary>
	/// Interaktionslogik für VendorWarrantyCheckOutputResultDetailsView.xaml
	/// </summary>
	public partial class VendorWarrantyCheckOutputResultDetailsView : UserControl
	{
		public VendorWarrantyCheckOutputResultDetailsView()
		{
			this.InitializeComponent();
		}
	}
}
