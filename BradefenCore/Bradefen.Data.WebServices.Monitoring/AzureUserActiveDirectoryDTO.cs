namespace Bradefen.Data.WebServices.Monitoring {
	public class AzureUserActiveDirectoryDTO {
		public object Email { get; set; }

		public object ImmutableID { get; set; }
	}
}
