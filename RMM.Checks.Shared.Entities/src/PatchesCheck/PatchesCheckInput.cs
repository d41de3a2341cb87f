/*
 * Configures an update check: which update kinds count, warning and error limits, and a maximum
 * age. It also holds reboot and history options, a list of updates to exclude, per-category
 * severity entries, and auto approval settings per severity, each with an optional minimum age.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.PatchesCheck
{
	[DataContract]
	public class PatchesCheckInput
	{
		[DataMember]
		public bool IncludeOptionalUpdates { get; set; }

		[DataMember]
		public bool IncludeDriverUpdates { get; set; }

		[DataMember]
		public bool IgnoreExcludedWindowsUpdates { get; set; }

		[DataMember]
		public bool OnlyCheckForPolicyRelatedUpdates { get; set; }

		[DataMember]
		public bool CheckWindowsUpdateCompatibility { get; set; }

		[DataMember]
		public int WarningLimit { get; set; }

		[DataMember]
		public int ErrorLimit { get; set; }

		/// <summary>
		/// Nullable, so an age that is not given is kept apart from zero days.
		/// </summary>
		[DataMember]
		public int? MaximalAgeDays { get; set; }

		[DataMember]
		public bool WarnIfRebootRequired { get; set; }

		[DataMember]
		public bool CheckHistory { get; set; }

		/// <summary>
		/// Each entry can name an update, a KB article, a category or a title filter.
		/// </summary>
		[DataMember]
		public List<ExcludedWindowsUpdatesCheckInput> ExcludedWindowsUpdates { get; set; }

		[DataMember]
		public List<WuCategoriesWithSeverityInput> WindowsUpdateCategoriesWithSeverity { get; set; }

		[DataMember]
		public WindowsUpdateCategorySettingsInput WindowsUpdateCategorySettings { get; set; }
	}

	[DataContract]
	public class WindowsUpdateCategorySettingsInput
	{
		/// <summary>
		/// There are five severity buckets, each with its own AutoApprovalSettings and a matching
		/// nullable minimum age in days.
		/// </summary>
		[DataMember]
		public AutoApprovalSettings Critical { get; set; }

		[DataMember]
		public AutoApprovalSettings Important { get; set; }

		[DataMember]
		public AutoApprovalSettings Moderate { get; set; }

		[DataMember]
		public AutoApprovalSettings Low { get; set; }

		[DataMember]
		public AutoApprovalSettings Other { get; set; }

		/// <summary>
		/// Null leaves the minimum age unset rather than zero.
		/// </summary>
		[DataMember]
		public int? CriticalMinAgeDays { get; set; }

		[DataMember]
		public int? ImportantMinAgeDays { get; set; }

		[DataMember]
		public int? ModerateMinAgeDays { get; set; }

		[DataMember]
		public int? LowMinAgeDays { get; set; }

		[DataMember]
		public int? OtherMinAgeDays { get; set; }
	}

	[DataContract]
	public class ExcludedWindowsUpdatesCheckInput
	{
		[DataMember]
		public string UpdateGuid { get; set; }

		[DataMember]
		public string KbArticleGuid { get; set; }

		[DataMember]
		public string CategoryGuid { get; set; }

		[DataMember]
		public string TitleFilter { get; set; }
	}

	[DataContract]
	public class WuCategoriesWithSeverityInput
	{
		[DataMember]
		public string CategoryGuid { get; set; }

		[DataMember]
		public WindowsUpdateSeverity MsrcSeverity { get; set; }

		/// <summary>
		/// Nullable, so a missing delay is kept apart from a delay of zero.
		/// </summary>
		[DataMember]
		public int? DelayUpdatePerDay { get; set; }
	}
}
