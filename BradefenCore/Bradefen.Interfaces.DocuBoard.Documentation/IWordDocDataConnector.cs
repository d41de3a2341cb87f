using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DocumentationDesignSettings;

namespace Bradefen.Interfaces.DocuBoard.Documentation {
	public interface IWordDocDataConnector {
		Task<object> GetHeaderStyle(DocumentationPagesHeaderStyleFilter value);

		Task<object> GetPageStyles(DocumentationPagesStylesFilter value);

		Task<object> GetTableStyles(DocumentationPagesTableStyleFilter value);
	}
}
