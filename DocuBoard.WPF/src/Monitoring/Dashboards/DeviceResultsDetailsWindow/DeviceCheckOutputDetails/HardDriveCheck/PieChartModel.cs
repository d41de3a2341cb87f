/*
 * Wraps one drive's slice collection so each chart binds as one list item.
 */
using Caliburn.Micro;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.HardDriveCheck
{
	public class PieChartModel
	{
		public BindableCollection<ColoredPiePart> PieChart { get; set; }
	}
}
