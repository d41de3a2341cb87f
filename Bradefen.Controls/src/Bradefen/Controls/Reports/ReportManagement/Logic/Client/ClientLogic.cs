/*
 * Converts report groups, reports and their queries between the live DTOs and serializable node
 * DTOs, and writes and reads those nodes as XML. Export builds a node tree and serializes it to a
 * file. The tree holds either one report under its group, or a group with all its nested reports
 * and subgroups collected recursively. Import deserializes a node tree from a file or from stored
 * byte data, then turns its report nodes back into ReportDataDTO objects with linked queries.
 * Import failures travel as Result values, while export reports success only as a bool. The
 * dialogs connector is used only to show messages when a report is already linked to a group.
 */
using Bradefen.Controls.Reports.ReportManagement.Interfaces;
using Bradefen.Data.Webservices.ReportEngine;
using Bradefen.Interfaces.BL;
using TaldaLia.Bradefen.WebServices.Entities.BradefenReportEngine;
using TaldaLia.Bradefen.WebServices.Entities.ReportEngine.ImportExport;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Bradefen.Controls.Reports.ReportManagement.Logic.Client
{
    public class ClientLogic
    {
        private IReportManagementConnector _connector;
        private IReportManagementConnectorDialogs _connectorDialogs;

        public ClientLogic(IReportManagementConnector connector, IReportManagementConnectorDialogs connectorDialogs)
        {
            this._connector = connector;
            this._connectorDialogs = connectorDialogs;
        }

        #region Export

        /// <summary>
        /// Wraps each query of the report in a node, keeping the report's query order; an empty
        /// Queries list gives an empty list.
        /// </summary>
        private List<ReportDataQueryNodeDTO> GetQueryNodes(ReportDataDTO report)
        {
            List<ReportDataQueryNodeDTO> items = new List<ReportDataQueryNodeDTO>();
            foreach (var item in report.Queries)
            {
                ReportDataQueryNodeDTO node = new ReportDataQueryNodeDTO(item);
                items.Add(node);
            }
            return items;
        }

        /// <summary>
        /// Builds a one-report export tree: the group node holds just this report, even if the
        /// group has other reports or subgroups.
        /// </summary>
        private ReportGroupNodeDTO CreateSingleExportNode(ReportGroupDTO group, ReportDataDTO report)
        {
            ReportGroupNodeDTO groupNode = new ReportGroupNodeDTO(group);
            ReportNodeDTO node = new ReportNodeDTO(report);
            node.Queries=GetQueryNodes(report);
            groupNode.Reports.Add(node);
            return groupNode;
        }

        /// <summary>
        /// Serializes the tree as XML to path, creating or overwriting the file. The extra types
        /// make the nested node classes known to XmlSerializer. Any exception, such as an invalid
        /// path or denied access, is swallowed and yields false, so callers get no cause.
        /// </summary>
        private bool ExportReportToDisk(ReportGroupNodeDTO items, string path)
        {
            try
            {
                Type[] extratyps = new Type[] { typeof(ReportGroupNodeDTO), typeof(ReportNodeDTO), typeof(ReportDataQueryNodeDTO) };
                XmlSerializer mySerializer =
                                       new XmlSerializer(typeof(ReportGroupNodeDTO), extratyps);
                TextWriter writer = new StreamWriter(path);

                mySerializer.Serialize(writer, items);
                writer.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public bool ExportSingleReport(ReportGroupDTO group, ReportDataDTO report, string path)
        {
            ReportGroupNodeDTO result = CreateSingleExportNode(group, report);
            bool success = ExportReportToDisk(result, path);

            return success;
        }

        /// <summary>
        /// Recursively mirrors a group: its reports become report nodes with their queries, and
        /// each child group becomes a nested node built the same way, so the whole subtree ends up
        /// under one serializable root.
        /// </summary>
        private ReportGroupNodeDTO GetAllItems(ReportGroupDTO parentGroup)
        {
            ReportGroupNodeDTO reportGroup = new ReportGroupNodeDTO(parentGroup);
            foreach (ReportDataDTO item in parentGroup.Reports)
            {
                ReportNodeDTO nodeitem = new ReportNodeDTO(item);
                nodeitem.Queries = GetQueryNodes(item);
                reportGroup.Reports.Add(nodeitem);
            }

            foreach (ReportGroupDTO childGroup in parentGroup.Groups)
            {
                reportGroup.Groups.Add(GetAllItems(childGroup));
            }

            return reportGroup;
        }

        /// <summary>
        /// Exports the given group and everything below it into a single file.
        /// </summary>
        public bool ExportAllReports(ReportGroupDTO reportgroup, string path)
        {
            ReportGroupNodeDTO node = GetAllItems(reportgroup);
            return ExportReportToDisk(node, path);
        }

        #endregion

        #region Import


        /// <summary>
        /// Reads a node tree back from an XML file in the format the export methods write. A
        /// missing file (FileMode.Open), malformed XML or a wrong root element all end in
        /// FromException instead of throwing.
        /// </summary>
        public Result<ReportGroupNodeDTO> LoadReportDataFromDisk(string path)
        {
            ReportGroupNodeDTO items = new ReportGroupNodeDTO();
            Type[] extratyps = new Type[] { typeof(ReportGroupNodeDTO), typeof(ReportNodeDTO), typeof(ReportDataQueryNodeDTO) };
            XmlSerializer mySerializer =
                                  new XmlSerializer(typeof(ReportGroupNodeDTO), extratyps);
            try
            {
                // To read the file, create a FileStream.
                FileStream myFileStream =
                   new FileStream(path, FileMode.Open);
                // Call the Deserialize method and cast to the object type.
                XmlReader reader = new XmlTextReader(myFileStream) { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                // The reader built above prohibits DTDs and has no resolver, so document type
                // declarations are rejected and no external resources are fetched while
                // deserializing.
                items = (ReportGroupNodeDTO)mySerializer.Deserialize(reader);
                reader.Close();
                return Result<ReportGroupNodeDTO>.AsSuccess(items);
            }
            catch (Exception ex)
            {
                return Result<ReportGroupNodeDTO>.FromException(ex);
            }
        }

        #region Read Report from String

        /// <summary>
        /// Works in three passes. First each node becomes a query, stopping at the first conversion
        /// error. Then each query whose node has a SuperQueryI3D is linked to the query with that
        /// I3D. Last, every I3D is set to 0. Example: A with I3D 5, and B with I3D 7 and
        /// SuperQueryI3D 5, gives B.SuperQuery = A, then both I3Ds become 0.
        /// </summary>
        private Result<IList<ReportDataQueryDTO>> ConvertQuerynodesToQueries(List<ReportDataQueryNodeDTO> list)
        {
            List<ReportDataQueryDTO> items = new List<ReportDataQueryDTO>();
            foreach (var item in list)
            {
                Result<ReportDataQueryDTO> result = ConvertQuerynodeToQuery(item);
                if (result.Status == ResultStatus.Error)
                {
                    return Result<IList<ReportDataQueryDTO>>.FromResult(result);
                }
                else
                {
                    items.Add(result.Data);
                }
            }

            // Linking must run before the reset below, because it matches parents by the I3D
            // values copied from the nodes. The child is found by name, so names must be unique,
            // and each SuperQueryI3D must exist in the same list, otherwise First throws.
            foreach (var item in list)
            {
                if (item.SuperQueryI3D.HasValue)
                {
                    var node = items.First(f => f.Name == item.Name);
                    node.SuperQuery = items.First(f => f.I3D == item.SuperQueryI3D.Value);
                }
            }

            // After this the hierarchy is kept only in the SuperQuery references set above, not in
            // the ids read from the file.
            foreach (var item in items)
            {
                item.I3D = 0;    
            }
            return Result<IList<ReportDataQueryDTO>>.AsSuccess(items);
        }

        /// <summary>
        /// Copies only I3D, Name and Statement; the caller sets the super-query link. A null node
        /// is the only error case.
        /// </summary>
        private Result<ReportDataQueryDTO> ConvertQuerynodeToQuery(ReportDataQueryNodeDTO queryNode)
        {
            if (queryNode == null)
            {
                return Result<ReportDataQueryDTO>.AsError("ConvertQuerynodeToQuery: node is NULL");
            }

            ReportDataQueryDTO query = new ReportDataQueryDTO();
            query.I3D = queryNode.I3D;
            query.Name = queryNode.Name;
            query.Statement = queryNode.Statement;

            return Result<ReportDataQueryDTO>.AsSuccess(query);
        }

        /// <summary>
        /// Converts the report nodes of this group only and ignores subgroups; the first failing
        /// report aborts the whole list and passes on its error.
        /// </summary>
        public Result<IList<ReportDataDTO>> GetReportsFromNode(ReportGroupNodeDTO node)
        {
            List<ReportDataDTO> items = new List<ReportDataDTO>();
            foreach (var item in node.Reports)
            {
                Result<ReportDataDTO> result = ConvertReportnodeToReportdata(item);
                if (result.Status == ResultStatus.Error)
                {
                    return Result<IList<ReportDataDTO>>.FromResult(result);
                }
                else
                {
                    items.Add(result.Data);
                }
            }

            return Result<IList<ReportDataDTO>>.AsSuccess(items);
        }

        /// <summary>
        /// Builds a report from the node's name, description, Base64 report content and converted
        /// queries; ParentGroups is left unset, and a query error is passed on instead of a report.
        /// </summary>
        public Result<ReportDataDTO> ConvertReportnodeToReportdata(ReportNodeDTO reportNode)
        {
            ReportDataDTO report = new ReportDataDTO();
            report.Name = reportNode.Name;
            report.Description = reportNode.Description;
            report.ReportBase64 = reportNode.ReportBase64;

            Result<IList<ReportDataQueryDTO>> resultquery = ConvertQuerynodesToQueries(reportNode.Queries);
            if (resultquery.Status == ResultStatus.Error)
            {
                return Result<ReportDataDTO>.FromResult(resultquery);
            }
            report.Queries = resultquery.Data.ToList();
            return Result<ReportDataDTO>.AsSuccess(report);
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Uses the same XML mapping as the file import but parses text already in memory; any
        /// failure becomes FromException.
        /// </summary>
        private Result<ReportGroupNodeDTO> LoadReportDataFromString(string data)
        {

            Type[] extratyps = new Type[] { typeof(ReportGroupNodeDTO), typeof(ReportNodeDTO), typeof(ReportDataQueryNodeDTO) };
            XmlSerializer mySerializer =
                                  new XmlSerializer(typeof(ReportGroupNodeDTO), extratyps);
            try
            {

                StringReader reader = new StringReader(data);
                ReportGroupNodeDTO items = (ReportGroupNodeDTO)mySerializer.Deserialize(reader);
                reader.Close();
                return Result<ReportGroupNodeDTO>.AsSuccess(items);
            }
            catch (Exception ex)
            {
                return Result<ReportGroupNodeDTO>.FromException(ex);
            }
        }

        #endregion

        /// <summary>
        /// Decodes the stored bytes to text, parses them as a node tree and returns only the first
        /// report of the root group, so further root reports and reports in subgroups are dropped.
        /// On a parse error only the message is kept, not the exception.
        /// </summary>
        public Result<ReportDataDTO> CreateReportFromPortalReport(global::Bradefen.Data.Entities.ReportEngine.ReportVersionDataEntity version)
        {
            string data = TryDecodeReportData(version.ReportData);
            Result<ReportGroupNodeDTO> result = LoadReportDataFromString(data);
            if (result.Status == ResultStatus.Error)
            {
                return Result<ReportDataDTO>.AsError(result.Message);
            }
            ReportGroupNodeDTO node = result.Data;
            ReportDataDTO report= GetReportsFromNode(node).Data.First();
       
            return Result<ReportDataDTO>.AsSuccess(report);
        }

        /// <summary>
        /// Convert String-Data from DB with Ugly Function 
        /// </summary>
        private string TryDecodeReportData(byte[] reportData)
        {
            bool TryCheckString(string s)
            {
                if(s.IndexOf("¤", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    // CP-1252
                    return false;
                }
                if (s.IndexOf("�", StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    // UTF8
                    return false;
                }

                return s.IndexOf("ä", StringComparison.InvariantCultureIgnoreCase) != -1
                       || s.IndexOf("ü", StringComparison.InvariantCultureIgnoreCase) != -1
                       || s.IndexOf("ö", StringComparison.InvariantCultureIgnoreCase) != -1;
            }

            // Code page 1252 is tried first, then UTF-8, and the first decoding that passes the
            // check wins. Text with none of these umlauts fails both checks and falls back to the
            // 1252 result; pure ASCII XML, for example, decodes the same either way.
            string reportDataWin1252 = Encoding.GetEncoding(1252).GetString(reportData);
            if (TryCheckString(reportDataWin1252))
            {
                return reportDataWin1252;
            }

            string reportDataUtf8 = Encoding.UTF8.GetString(reportData);
            if (TryCheckString(reportDataUtf8))
            {
                return reportDataUtf8;
            }

            // Fallback - if not Umlaute found in both strings
            return reportDataWin1252;
        }

        #endregion

        #region Logic

        /// <summary>
        /// Links report and group in both directions. If either link already exists, in the
        /// report's ParentGroups or in the group's Reports, it shows a message box and returns
        /// false without changing anything. Otherwise it creates ParentGroups when it is null, and
        /// each list gains the other side.
        /// </summary>
        public bool AddReportToGroup(ReportDataDTO report, ReportGroupDTO group)
        {
            if (report.ParentGroups != null 
                && report.ParentGroups.Contains(group))
            {
                _connectorDialogs.ShowMessageBox(Controls.Resources.LocalizedStrings.AddReportToGroup_ImportBestätigen, Controls.Resources.LocalizedStrings.AddReportToGroup_DieGruppeEnthähltDenReportBereits, System.Windows.MessageBoxButton.OK);
                return false;
            }

            if (group.Reports.Contains(report))
            {
                _connectorDialogs.ShowMessageBox(Controls.Resources.LocalizedStrings.AddReportToGroup_ImportBestätigen, Controls.Resources.LocalizedStrings.AddReportToGroup_DerReportIstBreitsInDerGruppe, System.Windows.MessageBoxButton.OK);
                return false;
            }

            if (report.ParentGroups == null)
            {
                report.ParentGroups = new List<ReportGroupDTO>();
            }

            report.ParentGroups.Add(group);
            group.Reports.Add(report);
            return true;
        }

        /// <summary>
        /// Returns true for exactly twelve fixed GUID strings and false for any other, null
        /// included. The match is ordinal and case-sensitive, so the same GUID in upper case or
        /// with braces gives false.
        /// </summary>
        public bool GetAssetTypeFromGroup(string guid)
        {
            switch (guid)
            {
                case "c3ea99bf-5a43-4ef5-95e3-3bcb67f0329d":
                case "68b06f18-30da-4c8e-8dde-6c2cb150f52d":
                case "23ec705e-3c04-4b8f-aab9-0c06c0c80759":
                case "2b2b6799-d9a3-45c7-9349-2bc7e2c8916b":
                case "e5a4dae3-8b81-48f0-b201-fb82d65ad0c9":
                case "57ad9fbc-0e92-4d84-9991-6a0475fabab2":
                case "31f0a34b-2346-44f8-adb8-04d302381211":
                case "87b97663-4a4a-4c38-8cbd-6ffb39be481d":
                case "cea71451-7030-45b2-b813-eb1b46760d24":
                case "b05e5327-6e9e-4a9c-80ba-13acf6dacfbc":
                case "b568b91f-19f1-48b3-a1e6-767aedfcf3dc":
                case "db5c53f9-a3c7-43a9-9ed5-eb25dad45cb5":
                    return true;
                default:
                    return false;
            }
        }

        #endregion

    }
}
