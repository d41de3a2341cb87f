namespace Bradefen.Interfaces.Administration.Connections {
	public class AssetManagementADOrganizationalUnitFilter {
		public int CustomerI3D { get; set; }
	}
}
