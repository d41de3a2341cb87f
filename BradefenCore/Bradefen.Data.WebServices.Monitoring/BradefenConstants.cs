namespace Bradefen.Data.WebServices.Monitoring {
	public static class BradefenConstants {
		/// <summary>The SNMP community a new range starts with.</summary>
		public const string DEFAULT_COMMUNITY_OID = "public";
	}
}
