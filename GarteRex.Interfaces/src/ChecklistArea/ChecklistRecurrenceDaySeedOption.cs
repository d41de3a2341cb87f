/*
 * German Description ordinals; Last is 0, so First is 1 through Fourth 4.
 */
using System.ComponentModel;

namespace GarteRex.Interfaces.ChecklistArea {
	public enum ChecklistRecurrenceDaySeedOption {
		[Description("letzten")]
		Last,
		[Description("ersten")]
		First,
		[Description("zweiten")]
		Second,
		[Description("dritten")]
		Third,
		[Description("vierten")]
		Fourth
	}
}
