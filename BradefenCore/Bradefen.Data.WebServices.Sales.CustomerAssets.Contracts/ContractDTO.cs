namespace Bradefen.Data.WebServices.Sales.CustomerAssets.Contracts {
	public class ContractDTO {
		public int I3D { get; set; }

		public string Name { get; set; }

		public string Number { get; set; }

		public int State { get; set; }
	}
}
