using TaldaLia.Bradefen.WebServices.Entities.Monitoring;

namespace Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler {
	public class DeploymentOus {
		public DeploymentOus(global::System.Collections.Generic.List<AssetManagementApplicationShortDTO> value, global::System.Collections.Generic.List<object> value1, global::System.Collections.Generic.List<object> value2) {
		}
	}
}
