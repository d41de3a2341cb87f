/*
 * Builds a DataTable of one customer's records for a named table variable, then adds that
 * customer's custom category values as extra columns. LoadTableVariableData picks a fetch method
 * by matching the variable name against ContentExchangeExtension constants and turns the returned
 * list into a table with ToDataTable. For branches that also name an
 * AssetManagementCustomCategoryObjectKind, it awaits LoadCustomProperties. That method asks the
 * custom category service for the kind's columns and for their values on the table's objects,
 * loads the customer's AD users, and hands everything to AddCustomPropertyColumns, which adds the
 * columns and fills the cells row by row. Errors in the custom property stage are only logged, so
 * the base table is still returned as a success.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.CustomCategory;
using Bradefen.Controls.Documentation;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces;
using Bradefen.Interfaces.BL;
using Bradefen.Interfaces.CustomCategory;
using Bradefen.Interfaces.CustomCategory.Filter;
using DocuBoard.BL;
using DocuBoard.Common.Extensions;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic
{
    public sealed partial class DocumentationPageLogic : IDocumentationPageLogic
    {
        /// <summary>
        /// Returns AsSuccess with the table, or AsError when the fetch reports an error or yields
        /// null data. An unknown variable name is not wrapped in a Result; it throws.
        /// </summary>
        public async Task<Result<DataTable>> LoadTableVariableData(string variableName, int? customerI3D)
        {
            // A null or zero customer skips every fetch and returns a table built from an empty
            // list under the variable's name, so the caller always receives a table with that
            // name.
            if (!customerI3D.HasValue || customerI3D == 0)
            {
                return Result<DataTable>.AsSuccess(new List<object>().ToDataTable(variableName));
            }

            Result<List<object>> data;
            // Stays null in every branch that assigns no kind, and the check before
            // LoadCustomProperties then skips the custom property step for those tables.
            AssetManagementCustomCategoryObjectKind? customPropertyType = null;
            // The names are compared with string ==, which is ordinal and case-sensitive, so
            // constants that differ only in letter case pick different branches. The first
            // matching branch wins.
            if (variableName == ContentExchangeExtension.CNO)
            {
                data = await GetWinComputers(customerI3D.Value);
                customPropertyType = AssetManagementCustomCategoryObjectKind.WindowsDevice;
            }
            else if (variableName == ContentExchangeExtension.CNo)
            {
                data = await GetWinWorkstations(customerI3D.Value);
                customPropertyType = AssetManagementCustomCategoryObjectKind.WindowsDevice;
            }
            else if (variableName == ContentExchangeExtension.CNP)
            {
                data = await GetWinServers(customerI3D.Value);
                customPropertyType = AssetManagementCustomCategoryObjectKind.WindowsDevice;
            }
            else if (variableName == ContentExchangeExtension.CNp)
            {
                data = await GetMacWorkstations(customerI3D.Value);
                customPropertyType = AssetManagementCustomCategoryObjectKind.MacDevice;
            }
            else if (variableName == ContentExchangeExtension.CNQ)
            {
                data = await GetLinuxWorkstations(customerI3D.Value);
                customPropertyType = AssetManagementCustomCategoryObjectKind.LinuxDevice;
            }
            else if (variableName == ContentExchangeExtension.CNq)
            {
                data = await GetAdUsers(customerI3D.Value);
                customPropertyType = AssetManagementCustomCategoryObjectKind.ADUser;
            }
            else if (variableName == ContentExchangeExtension.CNR)
            {
                data = await GetEvteToMachines(customerI3D.Value);
                customPropertyType = AssetManagementCustomCategoryObjectKind.EvteToVM;
            }
            else if (variableName == ContentExchangeExtension.CNr)
            {
                data = await GetEvteToHosts(customerI3D.Value);
                customPropertyType = AssetManagementCustomCategoryObjectKind.EvteToHost;
            }
            else if (variableName == ContentExchangeExtension.uB)
            {
                data = await GetLuns(customerI3D.Value);
                // Missing custom category type
            }
            else if (variableName == ContentExchangeExtension.CNS)
            {
                data = await GetHyperVHosts(customerI3D.Value);
                customPropertyType = AssetManagementCustomCategoryObjectKind.HyperVHost;
            }
            else if (variableName == ContentExchangeExtension.CNs)
            {
                data = await GetHyperVSwitches(customerI3D.Value);
                // Missing custom category type
            }
            else if (variableName == ContentExchangeExtension.CNT)
            {
                data = await GetHyperVMachines(customerI3D.Value);
                customPropertyType = AssetManagementCustomCategoryObjectKind.HyperVVM;
            }
            else if (variableName == ContentExchangeExtension.eB)
            {
                data = await GetExchangeServers(customerI3D.Value);
                customPropertyType = AssetManagementCustomCategoryObjectKind.ExchangeServer;
            }
            else if (variableName == ContentExchangeExtension.CNt)
            {
                data = await GetExchangeDatabases(customerI3D.Value);
                // Missing custom category type
            }
            else if (variableName == ContentExchangeExtension.CNU)
            {
                data = await GetDhcpServers(customerI3D.Value);
                customPropertyType = AssetManagementCustomCategoryObjectKind.DhcpServer;
            }
            else if (variableName == ContentExchangeExtension.CNu)
            {
                data = await GetDnsServers(customerI3D.Value);
                customPropertyType = AssetManagementCustomCategoryObjectKind.DnsServer;
            }
            else if (variableName == ContentExchangeExtension.CNV)
            {
                data = await GetIisServers(customerI3D.Value);
                customPropertyType = AssetManagementCustomCategoryObjectKind.IisServer;
            }
            else if (variableName == ContentExchangeExtension.CNv)
            {
                data = await GetSqlServers(customerI3D.Value);
                customPropertyType = AssetManagementCustomCategoryObjectKind.SqlServer;
            }
            else if (variableName == ContentExchangeExtension.CNW)
            {
                data = await GetContactPersons(customerI3D.Value);
                // Missing custom category type
            }
            else if (variableName == ContentExchangeExtension.CNw)
            {
                data = await GetBackupJobs(customerI3D.Value);
                customPropertyType = AssetManagementCustomCategoryObjectKind.BackupJob;
            }
            else if (variableName == ContentExchangeExtension.CNX)
            {
                data = await GetDnsZones(customerI3D.Value);
                // Missing custom category type
            }
            else if (variableName == ContentExchangeExtension.CNx)
            {
                data = await GetDhcpServerSubnets(customerI3D.Value);
                // Missing custom category type
            }
            else if (variableName == ContentExchangeExtension.CNY)
            {
                data = await GetActiveDirectoryGroups(customerI3D.Value);
                customPropertyType = AssetManagementCustomCategoryObjectKind.ADGroup;
            }
            else if (variableName == ContentExchangeExtension.CNy)
            {
                data = await GetActiveDirectoryComputer(customerI3D.Value);
                customPropertyType = AssetManagementCustomCategoryObjectKind.ADComputer;
            }
            else if (variableName == ContentExchangeExtension.CNZ)
            {
                data = await GetActiveDirectoryOus(customerI3D.Value);
                // Missing custom category type
            }
            else if (variableName == ContentExchangeExtension.CNz)
            {
                data = await GetActiveDirectoryContacts(customerI3D.Value);
                customPropertyType = AssetManagementCustomCategoryObjectKind.ADContact;
            }
            else if (variableName == ContentExchangeExtension.CnA)
            {
                data = await GetActiveDirectoryDomainController(customerI3D.Value);
                // Missing custom category type
            }
            else if (variableName == ContentExchangeExtension.Cna)
            {
                data = await GetActiveDirectoryAdSites(customerI3D.Value);
                // Missing custom category type
            }
            else if (variableName == ContentExchangeExtension.CnB)
            {
                data = await GetActiveDirectoryAdSiteLinks(customerI3D.Value);
                // Missing custom category type
            }
            else if (variableName == ContentExchangeExtension.Cnb)
            {
                data = await GetActiveDirectoryReplications(customerI3D.Value);
                // Missing custom category type
            }
            else if (variableName == ContentExchangeExtension.CnC)
            {
                data = await GetActiveDirectoryAdTrusts(customerI3D.Value);
                // Missing custom category type
            }
            else if (variableName == ContentExchangeExtension.Cnc)
            {
                data = await GetActiveDirectoryAdSubnets(customerI3D.Value);
                // Missing custom category type
            }
            else if (variableName == ContentExchangeExtension.CnD)
            {
                data = await GetActiveDirectoryAdForest(customerI3D.Value);
                // Missing custom category type
            }
            else if (variableName == ContentExchangeExtension.Cnd)
            {
                data = await GetActiveDirectoryAdDomains(customerI3D.Value);
                // Missing custom category type
            }
            else if (variableName == ContentExchangeExtension.CnE)
            {
                data = await GetSnmpDevices(customerI3D.Value);
                customPropertyType = AssetManagementCustomCategoryObjectKind.SnmpDevice;
            }
            else if (variableName == ContentExchangeExtension.aar)
            {
                data = await GetLicenses(customerI3D.Value);
                // Missing custom category type
            }
            else if (variableName == ContentExchangeExtension.Cne)
            {
                data = await GetPartnerAdministration(customerI3D.Value);
                // Missing custom category type
            }
            else if (variableName == ContentExchangeExtension.CnF)
            {
                // This branch and the other comment-style branches set no object kind, so their
                // tables never receive custom category columns.
                data = await GetWindowsDeviceComments(customerI3D.Value);
            }
            else if (variableName == ContentExchangeExtension.Cnf)
            {
                data = await GetSnmpDeviceComments(customerI3D.Value);
            }
            else if (variableName == ContentExchangeExtension.CnG)
            {
                data = await GetSqlServerComments(customerI3D.Value);
            }
            else if (variableName == ContentExchangeExtension.Cng)
            {
                data = await GetExchangeServerComments(customerI3D.Value);
            }
            else if (variableName == ContentExchangeExtension.CnH)
            {
                data = await GetIisComments(customerI3D.Value);
            }
            else if (variableName == ContentExchangeExtension.Cnh)
            {
                data = await GetDhcpServerComments(customerI3D.Value);
            }
            else if (variableName == ContentExchangeExtension.CnI)
            {
                data = await GetDnsServerComments(customerI3D.Value);
            }
            else if (variableName == ContentExchangeExtension.Pn)
            {
                data = await GetCustomerInfos(customerI3D.Value);
            }
            else if (variableName == ContentExchangeExtension.Cni)
            {
                data = await   GetProcessMatrix(customerI3D.Value);
                // Missing custom category type
            }
            else if (variableName == ContentExchangeExtension.CnJ)
            {
                data = await GetPasswordManagerData(customerI3D.Value);
            }
            else if (variableName == ContentExchangeExtension.Cnj)
            {
                data = await GetPasswordManagerClearTextData(customerI3D.Value);
                // Missing custom category type
            }
            else if (variableName == ContentExchangeExtension.CnK)
            {
                data = await GetSwitches(customerI3D.Value);
                customPropertyType = AssetManagementCustomCategoryObjectKind.Switch;
            }else if (variableName == ContentExchangeExtension.Cnk)
            {
                data = await GetNetworkDevices(customerI3D.Value);
                customPropertyType = AssetManagementCustomCategoryObjectKind.NetworkDevice;
            }
            else if (variableName == ContentExchangeExtension.CnL)
            {
                data = await GetVlans(customerI3D.Value);
                customPropertyType = AssetManagementCustomCategoryObjectKind.Vlan;
            }
            else if (variableName == ContentExchangeExtension.Cnl)
            {
                data = await GetIPOverview(customerI3D.Value);
                // Missing custom category type
            }
            else if (variableName == ContentExchangeExtension.CnM)
            {
                data = await GetSoftwares(customerI3D.Value);
                // Missing custom category type
            }
            else if (variableName == ContentExchangeExtension.Cnm)
            {
                data = await GetCustomDevices(customerI3D.Value);
                customPropertyType = AssetManagementCustomCategoryObjectKind.CustomDevice;
            }
            else if (variableName == ContentExchangeExtension.CnN)
            {
                data = await GetAdUserToDevices(customerI3D.Value);
                // Missing custom category type
            }
            else if (variableName == ContentExchangeExtension.Cnn)
            {
                data = await GetNetworkScanResult(customerI3D.Value);
                // Missing custom category type
            }
            else if (variableName == ContentExchangeExtension.CnO)
            {
                data = await GetBitlockerDriveRecoveryKey(customerI3D.Value);
                // Missing custom category type
            }
            else
            {
                // Any unmatched name ends here. The message is a ContentExchangeExtension prefix
                // followed by the variable name, and the exception reaches the caller instead of
                // becoming an error Result.
                var exception = new NotImplementedException(ContentExchangeExtension.CNm + variableName);

                throw exception;
            }

            // Status is checked before Data, so a failed fetch returns its own message after the
            // prefix rather than the generic empty-data error below.
            if (data.Status == ResultStatus.Error)
            {
                return Result<DataTable>.AsError(ContentExchangeExtension.Cno + data.Message);
            }

            // A fetch that reports success but carries null Data is also treated as an error,
            // because ToDataTable needs a list.
            if (data.Data == null)
            {
                return Result<DataTable>.AsError(ContentExchangeExtension.CnP);
            }

            // The table takes the variable name as its name, the same as in the empty-customer
            // path above.
            var dataTable = data.Data.ToDataTable(variableName);

            if (customPropertyType != null)
            {
                // Awaited so the returned table already holds the custom columns.
                // LoadCustomProperties catches its own failures, so this line does not turn the
                // overall result into an error.
                await LoadCustomProperties(dataTable, customPropertyType.Value, customerI3D.Value);
            }

            return Result<DataTable>.AsSuccess(dataTable);
        }

        /// <summary>
        /// Runs in a fixed order: object ids, then the kind's columns, then the values for those
        /// ids and columns, then the AD users. It stops early without changing the table when any
        /// step yields nothing or reports an error.
        /// </summary>
        private async Task LoadCustomProperties(DataTable dataTable, AssetManagementCustomCategoryObjectKind customPropertyType, int customerI3D)
        {
            if (dataTable == null)
            {
                return;
            }

            try
            {
                // With no ids there is nothing to look values up for, so the method returns before
                // any service call.
                var objectI3Ds = GetI3Ds(dataTable);

                if (!objectI3Ds.Any())
                {
                    return;
                }

                // The filter holds a single object kind, so only the custom columns defined for
                // this table's kind come back.
                var columnResult = await IoC.Get<IAssetManagementCustomCategoryService>()
                    .GetAssetManagementCustomCategoryColumnsByFilter(new AssetManagementCustomCategoryColumnFilter
                    {
                        ObjectKinds = new List<AssetManagementCustomCategoryObjectKind>
                        {
                            customPropertyType
                        }
                    });

                // A failed column query is logged with a prefix and the service message and leaves
                // the table unchanged.
                if (columnResult.IsError)
                {
                    DocuBoardLogging.DocuBoardBllLogger.Error(ContentExchangeExtension.Cmk + Environment.NewLine + columnResult.Message);

                    return;
                }

                // File-type columns are left out of the id list used to request values.
                // AddCustomPropertyColumns still receives the full columnResult.Data, so File
                // columns do become table columns, but no values are requested for them and their
                // cells keep only the default value.
                var availableColumns = columnResult.Data.EmptyIfNull().Where(x => x.DataKind != AssetManagementCustomCategoryFieldType.File).Select(x => x.I3D).ToList();

                // If every column is of File type, or none exist, the method returns here and no
                // custom column is added at all.
                if (!availableColumns.Any())
                {
                    return;
                }

                // Values are requested for the cross product of the table's object ids and the
                // non-file column ids.
                var dataResult = await IoC.Get<IAssetManagementCustomCategoryService>()
                    .GetAssetManagementCustomCategoryDatasByFilter(new AssetManagementCustomCategoryDataFilter
                    {
                        ObjectI3Ds = objectI3Ds,
                        ColumnI3Ds = availableColumns
                    });

                if (dataResult.IsError)
                {
                    DocuBoardLogging.DocuBoardBllLogger.Error(ContentExchangeExtension.CNj + Environment.NewLine + dataResult.Message);
                    return;
                }

                // The customer's AD users are loaded for every kind, but they are only used to
                // turn AdUserSelection values into display names. Their Data is passed on without
                // checking the result's status.
                var adUserResult = await IoC.Get<IAssetManagementAdServerService>().GetAllAssetManagementAdUserByCustomer(customerI3D);

                AddCustomPropertyColumns(dataTable, columnResult.Data, dataResult.Data, adUserResult.Data);
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown partway through adding columns, is logged
                // with its stack trace and not rethrown. The table may then hold some of the new
                // columns.
                DocuBoardLogging.DocuBoardBllLogger.Error(ex.StackTrace, ex);
            }
        }

        /// <summary>
        /// Adds every column first, then fills each row's cells. A cell with no matching value
        /// entry keeps the column's DefaultValue.
        /// </summary>
        private void AddCustomPropertyColumns(DataTable dataTable, List<AssetManagementCustomCategoryColumnDTO> columns, List<AssetManagementCustomCategoryDataDTO> data, List<AssetManagementADUserDTO> adUsers)
        {
            // Maps each column name to its id. If two columns share a name, the later id
            // overwrites the earlier one, and the second DataColumns.Add with that name throws
            // DuplicateNameException, which the caller's catch logs.
            var columnNameWithI3D = new Dictionary<string, int>();

            foreach (var column in columns)
            {
                columnNameWithI3D[column.Name] = column.I3D;
                // Every custom column is typed as string, whatever its DataKind, because dates and
                // AD users are written as display text.
                var dataColumn = new DataColumn(column.Name, typeof(string));
                dataColumn.DefaultValue = column.DefaultValue;
                dataTable.Columns.Add(dataColumn);
            }

            // DataRowCollection enumerates as object, hence the pattern check below.
            foreach (var row in dataTable.Rows)
            {
                if (!(row is DataRow castedRow))
                {
                    continue;
                }

                // The object id is read from the column named by ContentExchangeExtension.ah and
                // parsed with int.TryParse. A null, missing or non-numeric value skips the whole
                // row, so its custom cells keep their defaults.
                if (!int.TryParse(castedRow[ContentExchangeExtension.ah]?.ToString(), out var i3D))
                {
                    continue;
                }

                foreach (var columnNameWithI3DKvp in columnNameWithI3D)
                {
                    // Linear search for the value entry matching both this column's id and this
                    // row's object id. If several entries match, the first one wins; if none
                    // match, the cell is left alone.
                    var rowValue = data.FirstOrDefault(d => d.ColumnI3D == columnNameWithI3DKvp.Value && d.ObjectI3D == i3D);

                    if (rowValue == null)
                    {
                        continue;
                    }

                    // The DTO is found again by id to read its DataKind, which decides how the
                    // stored string is shown.
                    var column = columns.FirstOrDefault(x => x.I3D == columnNameWithI3DKvp.Value);

                    if (column != null)
                    {
                        // Date values are stored as a tick count in a string. They are parsed with
                        // long.Parse into a DateTime and written as the current culture's short
                        // date. An empty or whitespace value skips this branch and is written raw
                        // at the end.
                        if (column.DataKind == AssetManagementCustomCategoryFieldType.Date && !string.IsNullOrWhiteSpace(rowValue.Value))
                        {
                            var formattedDate = new DateTime(long.Parse(rowValue.Value)).ToShortDateString();
                            castedRow[columnNameWithI3DKvp.Key] = formattedDate;

                            continue;
                        }

                        if (column.DataKind == AssetManagementCustomCategoryFieldType.AdUserSelection && !string.IsNullOrWhiteSpace(rowValue.Value))
                        {
                            // AdUserSelection values hold an object SID. The cell takes the
                            // matching user's Displayname; when no user has that Objectsid, the
                            // lookup yields null.
                            var adUser = adUsers.FirstOrDefault(x => x.Objectsid == rowValue.Value)?.Displayname;
                            castedRow[columnNameWithI3DKvp.Key] = adUser;

                            continue;
                        }
                    }

                    // Reached by every other DataKind, and by Date or AdUserSelection entries
                    // whose value is empty or whitespace. The stored string is written unchanged.
                    castedRow[columnNameWithI3DKvp.Key] = rowValue.Value;
                }
            }
        }
    }
}
