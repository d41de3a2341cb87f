/*
 * Code-behind for the Windows service check edit view; it only loads its XAML.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Checks.WinServiceCheck
{
	public partial class MonWinServiceCheckEditView : UserControl
	{
		public MonWinServiceCheckEditView()
		{
			InitializeComponent();
		}
	}
}
