using System.Threading.Tasks;

namespace Bradefen.Data.WebServices.DocuBoard {
	public interface ISoftwareClassificationService {
		Task AddNewClassification(object value);

		Task GetAllClassifications();

		Task GetAllClassifiedProducts();

		void RemoveClassification(object classificationProduct);

		Task SetClassification(object classificationProduct);
	}
}
