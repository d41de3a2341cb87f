namespace Bradefen.Data.WebServices.Monitoring {
	public static class DeviceConfigurationConstants {
		/// <summary>The SNMP device type of the printers a site's printer agent reads.</summary>
		public const string PrinterTypes = TaldaLia.Bradefen.WebServices.Entities.DBConstants.ASSET_TYPE_PRINTER;
	}
}
