/*
 * Pairs a monitoring job with its per-device results. At construction it picks the result with the
 * latest ExecutedAt as LastResult.
 */
using System.Collections.Generic;
using System.Linq;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Jobs;
using Zenvirix.MVVM.Util.Util.Extensions;
using Caliburn.Micro;
using DocuBoard.WPF.Views.Monitoring.Jobs.Models;

namespace DocuBoard.WPF.Views.Monitoring.Dashboards.Device
{
    public class MonJobWithResultsModel : PropertyChangedBase
    {
        public MonJobWithResultsModel(MonJobModel job, List<MonJobDeviceResultDTO> results)
        {
            Job = job;
            Results = results;
            // A null list is treated as empty, which leaves LastResult null. Later changes to
            // Results do not recompute it.
            LastResult = Results.EmptyIfNull().OrderByDescending(x => x.ExecutedAt).FirstOrDefault();
        }

        public MonJobModel Job { get; set; }
        public List<MonJobDeviceResultDTO> Results { get; set; }

        public MonJobDeviceResultDTO LastResult { get; set; }
    }
}
