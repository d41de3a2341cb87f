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

		/// <summary>The Security Center product state: its second nibble from the top is 1 while the product is on.</summary>
		public bool GetIsEnabled() => ((ProductState >> 12) & 0xF) == 1;

		/// <summary>The Security Center product state: its low byte is 0 while the signatures are up to date.</summary>
		public bool GetIsUpToDate() => (ProductState & 0xFF) == 0;
	}
}
