using System.Threading.Tasks;

namespace Bradefen.Data.Webservices.ReportEngine {
	public interface IReportService {
		Task GetReportGroupsComplete();

		Task GetReportsFromGroupV2(object guid);
	}
}
