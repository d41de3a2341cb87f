using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation;

namespace Bradefen.Interfaces.BL {
	public interface IDocumentationPageLogic {
		Task<Result> LoadImageVariableData(string variableName, object condition, int? customerI3D);

		Task<object> LoadImageVariableDataWithCondition(string variableName, object condition, int? customerI3D);

		Task<object> LoadTableVariableData(string variableName, int? customerI3D);

		Task<object> LoadTableVariableDataWithCondition(string variableName, object condition, int? customerI3D);

		Task<object> LoadTextVariableData(string variableName, int? customerI3D);

		Task<object> SaveOrUpdateDocumentationPages(global::System.Collections.Generic.List<DocumentationPage> allPages);
	}
}
