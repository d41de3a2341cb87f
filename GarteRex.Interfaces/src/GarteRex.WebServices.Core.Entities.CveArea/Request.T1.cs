namespace GarteRex.WebServices.Core.Entities.CveArea {
	public class Request<T> {
		public T Data { get; set; }
	}
}
