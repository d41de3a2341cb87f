using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory;

namespace Bradefen.Data.WebServices.Monitoring.Inventories {
	public class AssetManagementDomainDTO {
		public int CustomerI3D { get; set; }

		public int? CustomerSiteI3D { get; set; }

		public string DomainName { get; set; }

		public List<AssetManagementADForestDTO> Forests { get; set; }
	}
}
