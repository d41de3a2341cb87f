/*
 * Months of the year, each with a German display name in its Description attribute.
 */
using System.ComponentModel;

namespace GarteRex.Interfaces.ChecklistArea {
	/// <summary>
	/// Values run 1 to 12 to match DateTime.Month, so default(Month) is 0 and names no member.
	/// </summary>
	public enum Month {
		[Description("Januar")]
		January = 1, 
		[Description("Februar")]
		February = 2, 
		[Description("März")]
		March = 3, 
		[Description("April")]
		April = 4, 
		[Description("Mai")]
		May = 5, 
		[Description("Juni")]
		June = 6,
		[Description("Juli")]
		July = 7, 
		[Description("August")]
		August = 8, 
		[Description("September")]
		September = 9,
		[Description("Oktober")]
		October = 10, 
		[Description("November")]
		November = 11, 
		[Description("Dezember")]
		December = 12
	}
}
