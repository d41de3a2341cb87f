/*
 * Lists the states an antivirus can report, each with display text; an unset value reads as
 * Inactive.
 */
using System.ComponentModel;

namespace RMM.Checks.Shared.Entities.Antivirus
{
	public enum AntivirusStatus
	{
		[Description("Inactive")]
		Inactive,

		[Description("Active")]
		Active,

		[Description("Not found")]
		NotFound
	}
}
