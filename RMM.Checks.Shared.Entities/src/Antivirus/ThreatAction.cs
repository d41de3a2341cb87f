/*
 * Enumerates actions on a detected threat with explicit numbers, so serialized values stay fixed;
 * zero is Unknown.
 */
using System.ComponentModel;

namespace RMM.Checks.Shared.Entities.Antivirus
{
	public enum ThreatAction
	{
		[Description("Unknown")]
		Unknown = 0,

		[Description("Blocked")]
		Blocked = 1,

		[Description("Allowed")]
		Allowed = 2,

		[Description("Executing")]
		Executing = 3,

		[Description("Not Executing")]
		NotExecuting = 4
	}
}
