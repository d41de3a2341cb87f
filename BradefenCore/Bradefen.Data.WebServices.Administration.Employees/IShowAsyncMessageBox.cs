namespace Bradefen.Data.WebServices.Administration.Employees {
	public interface IShowAsyncMessageBox {
	}
}
