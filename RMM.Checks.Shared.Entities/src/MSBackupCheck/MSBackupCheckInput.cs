/*
 * Sets the warning and error maximum backup ages and the span to look back, all in whole days.
 */
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.MSBackupCheck
{
	[DataContract]
	public class MSBackupCheckInput
	{
		[DataMember]
		public int MaxAgeInDaysWarning { get; set; }

		[DataMember]
		public int MaxAgeInDaysError { get; set; }

		[DataMember]
		public int TimespanToCheckInDays { get; set; }
	}
}
