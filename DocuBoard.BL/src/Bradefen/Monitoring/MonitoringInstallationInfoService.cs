using System;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.RestRequests.Monitoring;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.Monitoring;

namespace DocuBoard.BL.Bradefen.Monitoring
{
    public class MonitoringInstallationInfoService : IMonitoringInstallationInfoService
    {
        public Task<Result<Version>> GetCurrentMonitoringVersion()
        {
            // Returns an already completed task with the fixed version 0.0.0.0. No web service
            // call is made here.
            return Task.FromResult(Result<Version>.AsSuccess(new Version("0.0.0.0")));
        }
    }
}
