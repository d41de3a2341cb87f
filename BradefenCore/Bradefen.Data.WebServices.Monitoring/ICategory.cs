namespace Bradefen.Data.WebServices.Monitoring {
	public interface ICategory {
		string CategoryID { get; set; }

		object Description { get; set; }

		string Name { get; set; }
	}
}
