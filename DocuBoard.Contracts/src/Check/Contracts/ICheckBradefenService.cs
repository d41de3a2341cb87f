using System.Collections.Generic;
using System.Data;
using Bradefen.Data.WebServices.Monitoring;

namespace DocuBoard.Contracts.Check.Contracts
{
    /// <summary>
    /// Contract for turning check results into a summary. It returns a DataTable with no Result
    /// wrapper, so error reporting depends on the implementation.
    /// </summary>
    public interface ICheckBradefenService
    {
        #region Check Public Methods

        /// <summary>
        /// Returns the total summary of checks.
        /// </summary>
        /// <param name="checkJsonData">The check result data to summarize.</param>
        /// <returns>A collection of check data with id's for Ping, HDD, Security, etc.</returns>
        DataTable DisplayChecksSummary(IList<AssetManagementCheckResultDataDTO> checkJsonData);

        #endregion

    }
}
