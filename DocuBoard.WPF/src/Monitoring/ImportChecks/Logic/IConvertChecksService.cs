/*
 * Contract for loading every monitoring check and converting each one into a MonCheck paired with
 * its device id.
 */
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.General;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.WPF.Views.Monitoring.ImportChecks.Logic
{
    public interface IConvertChecksService
    {
        Task<List<(int deviceId, MonCheck check)>> FetchAndConvertAllChecks();
    }
}
