using System;

namespace Bradefen.Data.WebServices.DocuBoard.AntiVirus {
	public class AssetManagementAntivirusProductDTO {
		public string DisplayName { get; set; }

		public Guid InstanceGuid { get; set; }

		public int ProductState { get; set; }
	}
}
