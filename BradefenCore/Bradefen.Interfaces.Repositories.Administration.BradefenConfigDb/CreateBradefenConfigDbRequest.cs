namespace Bradefen.Interfaces.Repositories.Administration.BradefenConfigDb {
	public class CreateBradefenConfigDbRequest {
	}
}
