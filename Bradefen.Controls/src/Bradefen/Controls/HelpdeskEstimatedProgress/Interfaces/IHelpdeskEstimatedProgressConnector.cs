/*
 * Declares one asynchronous call that records an estimated progress percentage for a helpdesk
 * entry and reports success through a Result.
 */
using System.Threading.Tasks;
using Bradefen.Interfaces.BL;

namespace Bradefen.Controls.HelpdeskEstimatedProgress.Interfaces
{
	public interface IHelpdeskEstimatedProgressConnector
	{
		Task<Result> AddEstimatedProgressForHelpdesk(int helpdeskI3D, int estimatedProgressInPercent);
	}
}
