namespace Bradefen.Data.WebServices.DocuBoard {
	public class SaveOrUpdateAssetManagementOrgUnitRequest {
		public int CustomerI3D { get; set; }

		public string Description { get; set; }

		public string Name { get; set; }

		public int UnitI3D { get; set; }
	}
}
