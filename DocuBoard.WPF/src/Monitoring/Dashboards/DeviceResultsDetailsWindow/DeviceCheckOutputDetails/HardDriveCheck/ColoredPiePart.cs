/*
 * Holds one slice of a pie chart: its label, size, color string and tooltip text, plus the two
 * slice colors.
 */
namespace DocuBoard.WPF.Views.Monitoring.Dashboards.DeviceResultsDetailsWindow.DeviceCheckOutputDetails.HardDriveCheck
{
	public class ColoredPiePart
	{
		public ColoredPiePart(string description, decimal value, string color, string toolTip)
		{
			Description = description;
			// Hard drive charts pass bytes here, e.g. capacity minus free for used space.
			Value = value;
			Color = color;
			ToolTip = toolTip;
		}

		public string Description { get; set; }
		public decimal Value { get; set; }
		public string Color { get; set; }
		public string ToolTip { get; set; }

		public static readonly string FreeSpaceGreen = "#FF6ab577";
		public static readonly string UsedSpaceRed = "#FFff5050";
	}
}
