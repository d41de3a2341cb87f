/*
 * Code-behind for the SNMP device details view; it only loads its XAML layout.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.RatingWizard.Details
{
	public partial class SNMPDeviceDetailsView : UserControl
	{
		public SNMPDeviceDetailsView()
		{
			InitializeComponent();
		}
	}
}
