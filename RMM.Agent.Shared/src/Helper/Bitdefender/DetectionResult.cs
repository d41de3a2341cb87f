/*
 * Value type bundling a detection status with customer, group and hardware identifier strings.
 */
namespace RMM.Agent.Shared.Helper.Bitdefender
{
	public struct DetectionResult
	{
		public DetectionStatus Status { get; set; }
		public string CustomerId { get; set; }
		public string GroupId { get; set; }
		public string HardwareId { get; set; }
	}
}
