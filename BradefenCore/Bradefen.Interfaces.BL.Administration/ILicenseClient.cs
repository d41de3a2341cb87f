namespace Bradefen.Interfaces.BL.Administration {
	public interface ILicenseClient {
		global::System.Threading.Tasks.Task<global::Bradefen.Interfaces.BL.Result<int>> GetCustomerNumber();
	}
}
