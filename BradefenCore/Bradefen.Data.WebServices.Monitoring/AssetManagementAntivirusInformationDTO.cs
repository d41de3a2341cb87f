using System;

namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementAntivirusInformationDTO {
		public string AntiVirusName { get; set; }

		public DateTime CreatedDate { get; set; }

		public int I3D { get; set; }
	}
}
