/*
 * Code-behind for an edit view that loads its XAML, then moves keyboard focus to the HostEdit
 * control.
 */
using System.Windows.Controls;

namespace DocuBoard.WPF.Views.Monitoring.Checks.EvteTo
{
	public partial class MonEvteToCheckEditView : UserControl
	{
		public MonEvteToCheckEditView()
		{
			InitializeComponent();
			HostEdit.Focus();
		}
	}
}
