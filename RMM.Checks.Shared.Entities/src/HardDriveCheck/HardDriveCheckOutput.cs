/*
 * Returns one result per drive with its letter, capacity, free space and the date of the
 * measurement, alongside the shared check output fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.HardDriveCheck
{
	[DataContract]
	public class HardDriveCheckOutput : BaseCheckOutput
	{
		[DataMember]
		public List<HardDriveCheckResult> Results { get; set; }
	}

	public class HardDriveCheckResult
	{
		[DataMember]
		public string DriveLetter { get; set; }

		[DataMember]
		public decimal Capacity { get; set; }

		[DataMember]
		public decimal Free { get; set; }

		[DataMember]
		public DateTime Date { get; set; }
	}
}
