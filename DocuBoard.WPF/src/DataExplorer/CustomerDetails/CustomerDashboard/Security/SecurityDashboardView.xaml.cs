/*
 * WPF user control whose content comes from its paired XAML markup.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.DataExplorer.CustomerDetails.CustomerDashboard.Security
{
	public partial class SecurityDashboardView : UserControl
	{
		public SecurityDashboardView()
		{
			// Builds the XAML-declared elements; named fields stay null until this runs.
			InitializeComponent();
		}
	}
}
