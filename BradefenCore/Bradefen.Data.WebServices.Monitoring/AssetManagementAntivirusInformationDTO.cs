using System;

namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementAntivirusInformationDTO {
		public string AntiVirusName { get; set; }

		public DateTime CreatedDate { get; set; }
	}
}
