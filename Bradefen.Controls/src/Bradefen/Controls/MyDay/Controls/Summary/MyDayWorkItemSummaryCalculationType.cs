/*
 * Names two ways of summarising MyDay work items: by count or by duration.
 */
namespace Bradefen.Controls.MyDay.Controls.Summary
{
	public enum MyDayWorkItemSummaryCalculationType
	{
		WorkItemCount,
		WorkItemDuration
	}
}
