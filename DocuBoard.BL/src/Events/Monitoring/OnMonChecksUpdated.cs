using System.Collections.Generic;

using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;

using JetBrains.Annotations;

namespace DocuBoard.BL.Events.Monitoring
{
    /// <summary>
    /// This event is published when DocuBoard updates the monitoring data
    /// </summary>
    
    public class OnMonChecksUpdated
    {
        /// <summary>
        /// This event is published when DocuBoard updates the monitoring data
        /// </summary>
        public OnMonChecksUpdated([NotNull] List<MonCheckDTO> checks)
        {
            // The list reference is stored as given, so subscribers and the publisher share the
            // same instance; changes by either side are visible to both.
            Checks = checks;
        }

        /// <summary>
        /// The setter is public, so a subscriber can replace the list; the not-null contract still
        /// applies to any new value.
        /// </summary>
        [NotNull]
        public List<MonCheckDTO> Checks { get; set; }
    }
}
