namespace Bradefen.Interfaces.Sales.MasterData {
	public class ContactSalutationDTO {
	}
}
