namespace Bradefen.Data.WebServices.Monitoring {
	public enum AssetManagementDHCPServerSubnetInfoDTO {
		I3D,
		Id,
		IP,
		RangeStart,
		RangeEnd,
		SubNetName,
		ToExpandoObject,
		AssetManagementDHCPServerSubnetIPRangeDtoList
	}
}
