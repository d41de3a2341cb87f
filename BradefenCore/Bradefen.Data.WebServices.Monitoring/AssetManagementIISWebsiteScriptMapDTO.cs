namespace Bradefen.Data.WebServices.Monitoring {
	public class AssetManagementIISWebsiteScriptMapDTO {
		public string ScriptProcessor { get; set; }
	}
}
