/*
 * Code-behind for the Windows device details view; it only loads its XAML layout.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.RatingWizard.Details
{
	public partial class WindowsDeviceDetailsView : UserControl
	{
		public WindowsDeviceDetailsView()
		{
			InitializeComponent();
		}
	}
}
