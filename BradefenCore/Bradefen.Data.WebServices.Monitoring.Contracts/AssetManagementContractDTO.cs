using TaldaLia.Bradefen.WebServices.Entities;

namespace Bradefen.Data.WebServices.Monitoring.Contracts {
	public class AssetManagementContractDTO {
		public string ContractKind { get; set; }

		public string ContractNumber { get; set; }

		public int CustomerI3D { get; set; }

		public int I3D { get; set; }

		public AssetManagementContractToItemDTO[] Items { get; set; }
	}
}
