namespace Bradefen.Data.WebServices.Monitoring {
	public class DeploymentGroupViewType {
		public DeploymentGroupViewType ActiveDirectory { get; set; }

		public static DeploymentGroupViewType None { get; set; }

		public DeploymentGroupViewType OrganizaionalUnit { get; set; }
	}
}
