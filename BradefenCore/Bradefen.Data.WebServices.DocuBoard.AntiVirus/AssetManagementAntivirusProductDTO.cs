using System;
using Bradefen.Host.RestRequests;

namespace Bradefen.Data.WebServices.DocuBoard.AntiVirus {
	public class AssetManagementAntivirusProductDTO {
		public int DeviceI3D { get; set; }

		public string DisplayName { get; set; }

		public DateTime? FullScanStartTime { get; set; }

		public Guid InstanceGuid { get; set; }

		public int ProductState { get; set; }

		public DateTime? QuickScanStartTime { get; set; }
	}
}
