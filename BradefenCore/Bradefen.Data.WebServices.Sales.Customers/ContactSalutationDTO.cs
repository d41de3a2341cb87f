namespace Bradefen.Data.WebServices.Sales.Customers {
	public enum ContactSalutationDTO {
		I3D
	}
}
