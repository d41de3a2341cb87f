/*
 * Code-behind for the dialog view that adds Windows service names; it only loads its XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Checks.WinServiceCheck
{
	public partial class MonWinServiceCheckAddNameView : UserControl
	{
		public MonWinServiceCheckAddNameView()
		{
			InitializeComponent();
		}
	}
}
