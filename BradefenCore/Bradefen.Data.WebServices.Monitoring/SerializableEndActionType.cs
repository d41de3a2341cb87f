namespace Bradefen.Data.WebServices.Monitoring {
	public class SerializableEndActionType {
		public static SerializableEndActionType ActiveDirectoryInventoryWizardEndAction { get; set; }

		public static SerializableEndActionType AuthorizationAnalysisWizardEndAction { get; set; }

		public static SerializableEndActionType BackupSystemInventoryWizardEndAction { get; set; }

		public static SerializableEndActionType EvteToInventoryWizardEndAction { get; set; }

		public static SerializableEndActionType ExchangeInventoryWizardEndAction { get; set; }

		public static SerializableEndActionType HypervInventoryWizardEndAction { get; set; }

		public static SerializableEndActionType MacInventoryWizardEndAction { get; set; }

		public static SerializableEndActionType SnmpInventoryWizardEndAction { get; set; }

		public static SerializableEndActionType WindowsInventoryWizardEndAction { get; set; }
	}
}
