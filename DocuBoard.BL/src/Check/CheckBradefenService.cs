using System.Collections.Generic;
using System.Data;
using System.Linq;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Contracts.Check.Contracts;

namespace DocuBoard.BL.Check
{
    /// <summary>
    /// Summarises check results as one row per device and one column per check (Ping, HDD, ...).
    /// </summary>
    public class CheckBradefenService : ICheckBradefenService
    {
        public DataTable DisplayChecksSummary(IList<AssetManagementCheckResultDataDTO> checkJsonData)
        {
            var table = new DataTable();
            table.Columns.Add(nameof(AssetManagementCheckResultDataDTO.DeviceName));
            foreach (var checkName in checkJsonData.Select(x => x.CheckName).Where(x => !string.IsNullOrEmpty(x)).Distinct())
            {
                table.Columns.Add(checkName);
            }
            foreach (var device in checkJsonData.GroupBy(x => x.DeviceName))
            {
                var row = table.NewRow();
                row[nameof(AssetManagementCheckResultDataDTO.DeviceName)] = device.Key;
                foreach (var check in device.Where(x => !string.IsNullOrEmpty(x.CheckName)))
                {
                    row[check.CheckName] = check.CheckResult;
                }
                table.Rows.Add(row);
            }
            return table;
        }
    }
}
