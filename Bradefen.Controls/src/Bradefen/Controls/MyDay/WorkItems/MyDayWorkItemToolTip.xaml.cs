/*
 * Code-behind for a tooltip user control whose content comes from its XAML.
 */
using System.Windows.Controls;

namespace Bradefen.Controls.MyDay.WorkItems;

public partial class MyDayWorkItemToolTip : UserControl
{
	public MyDayWorkItemToolTip()
	{
		InitializeComponent();
	}
}
