using System.Threading.Tasks;

namespace Bradefen.Data.WebServices.DocuBoard {
	public interface ISoftwareClassificationService {
		Task AddNewClassification(AssetManagementApplicationClassificationsDTO value);

		Task GetAllClassifications();

		Task GetAllClassifiedProducts();

		void RemoveClassification(AssetManagementApplicationClassificationProductsDTO classificationProduct);

		Task SetClassification(AssetManagementApplicationClassificationProductsDTO classificationProduct);
	}
}
