/*
 * Defines the check and self-healing result codes and the argument and directory name constants
 * that the checks share.
 */
namespace RMM.Checks.Shared
{
	/// <summary>
	/// Warning is 2, above Error at 1, so numeric order does not rank severity. Ok, Failed and
	/// Unknown reuse the values 0, 1 and 3.
	/// </summary>
	public enum CheckResult
	{
		Success = 0,
		Error = 1,
		Warning = 2,
		NotDefined = 3,
		Ok = Success,
		Failed = Error,
		Unknown = NotDefined
	}

	public enum SelfHealingResult
	{
		Success = 0,
		Error = 1
	}

	public static class SharedChecksConstants
	{
		public const string CheckActionExecuteArgument = "execute";

		public const string CheckActionSelfHealingArgument = "selfhealing";

		public const string ChecksDirectoryName = "checks";
	}
}
