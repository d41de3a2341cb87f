namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementSNMPOidClassDTO {
		public string Description { get; set; }

		public object Name { get; set; }

		public object OID { get; set; }

		public object SNMPDetailI3D { get; set; }

		public object Value { get; set; }
	}
}
