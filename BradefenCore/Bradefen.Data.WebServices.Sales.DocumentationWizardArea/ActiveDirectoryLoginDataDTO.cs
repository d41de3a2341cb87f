namespace Bradefen.Data.WebServices.Sales.DocumentationWizardArea {
	public class ActiveDirectoryLoginDataDTO {
		public string Domain { get; set; }

		public string Password { get; set; }

		public string UserName { get; set; }
	}
}
