namespace Bradefen.Data.WebServices.DocuBoard {
	public class AssetManagementOrgUnitDTO {
		public string Description { get; set; }

		public int I3D { get; set; }

		public string Id { get; set; }

		public string Name { get; set; }
	}
}
