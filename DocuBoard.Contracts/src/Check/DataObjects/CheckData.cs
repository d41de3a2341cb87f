/*
 * Two plain data holders. The first holds one check's id, name, result, drive, active flag and
 * configuration I3D; the second holds a string id, a device name and raw JSON text.
 */
namespace DocuBoard.Contracts.Check.DataObjects
{
	public class CheckData
	{
		public int CheckI3D { get; set; }

		public string CheckName { get; set; }

		public string CheckResult { get; set; }

		public string DriveName { get; set; }

		public bool Active { get; set; }

		public int CheckConfigurationI3D { get; set; }
	}
	public class CheckJsonData
	{
		public string Id { get; set; }
		public string DeviceName { get; set; }
		public string JsonData { get; set; }
	}
}
