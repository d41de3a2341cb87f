namespace Bradefen.Data.WebServices.Monitoring {
	public enum AssetManagementDHCPServerSubnetInfoDTO {
		Id,
		I3D,
		IP,
		RangeStart,
		RangeEnd,
		SubNetName,
		ToExpandoObject,
		AssetManagementDHCPServerSubnetIPRangeDtoList
	}
}
