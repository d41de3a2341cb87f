/*
 * Groups a customer's and device's check entries under a single check result I3D.
 */
using System.Collections.Generic;

namespace DocuBoard.Contracts.Check.DataObjects
{
	public class CheckResultData
	{
		public int CheckResultI3D { get; set; }

		public string CustomerName { get; set; }

		public string DeviceName { get; set; }

		public List<CheckData> CheckDataList { get; set; }
	}
}
