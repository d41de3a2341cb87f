/*
 * Code-behind for a WPF user control whose constructor only loads its XAML-defined content.
 */
using System.Windows.Controls;

namespace Bradefen.Controls.TaskManager.Recurrence
{
	public partial class RecurrenceView : UserControl
	{
		public RecurrenceView()
		{
			InitializeComponent();
		}
	}
}
