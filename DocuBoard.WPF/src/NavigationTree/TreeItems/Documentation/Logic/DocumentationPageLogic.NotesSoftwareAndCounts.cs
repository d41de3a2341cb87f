/*
 * Enriches rows for the documentation page with asset management notes, builds software rows from
 * application and device data, formats the current date and time, and counts a customer's users,
 * computers and workstations. Each service is resolved from the Caliburn.Micro IoC container at
 * call time and awaited. A service result flagged with IsError becomes the unchanged input, an
 * error result or a localized error text, depending on the method. GetI3Ds separately reads
 * integer keys out of a DataTable. The methods share no state with each other.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DataObjects;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Utilities;
using Bradefen.Controls.Documentation.Enums;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces;
using Bradefen.Interfaces.BL;
using DocuBoard.Common.Enums;
using DocuBoard.Common.Helper;
using DevExpress.Spreadsheet;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.RichEdit;
using Zenvirix.MVVM.Util.Util.Extensions;
using SimpleImpersonation;
using Bradefen.Controls.Documentation;
using DocuBoard.Logging;
using Newtonsoft.Json;
using System.Linq.Expressions;

#endregion Using Directives

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic
{
    public sealed partial class DocumentationPageLogic : IDocumentationPageLogic
    {
        #region Private Methods

        /// <summary>
        /// Returns a new list in which each non-null row that has an I3D key carries
        /// ShortDescription and Description from the comment whose ObjectI3D matches that key. Null
        /// rows and rows without an I3D key are left out of the result. For example, a row with I3D
        /// 5 and no matching comment gets empty strings for both fields.
        /// </summary>
        private async Task<List<object>> LoadNotes(List<object> data, BradefenObjectKindNumeric objectKind, int customerI3D)
        {
            // Null or empty input is returned as is, without calling the service.
            if (!data.EmptyIfNull().Any())
            {
                return data;
            }

            try
            {
                var notes = (await IoC.Get<IAssetManagementServerService>().GetAssetManagementCommentByFilter(new Bradefen.Data.WebServices.Monitoring.Helper.AssetManagementCommentFilter() { CustomerI3D = customerI3D, ObjectKind = ((int)objectKind) }));
                // With no comments to merge, the input list is returned unchanged, so its rows are
                // not converted to expandos.
                if (notes.IsError || notes.Data == null || !notes.Data.Result.EmptyIfNull().Any())
                {
                    return data;
                }
                var newData = new List<object>();
                foreach (var item in data)
                {
                    if (item != null)
                    {
                        // Rows that are already ExpandoObjects are changed in place, so those
                        // items in the caller's list see the new fields too. Other objects are
                        // converted with ToExpandoObject.
                        IDictionary<string, object> expando = item as ExpandoObject ?? item.ToExpandoObject();
                        if (expando.ContainsKey("I3D"))
                        {
                            var i3d = expando["I3D"];
                            // The (int) cast unboxes, so the stored I3D must be a boxed int; any
                            // other type throws and is handled by the catch below. If several
                            // comments match, the first one wins.
                            var note = notes.Data.Result.FirstOrDefault(x => x.ObjectI3D == (int)i3d);
                            expando[nameof(AssetManagementCommentDTO.ShortDescription)] = note?.ShortDescription ?? string.Empty;
                            expando[nameof(AssetManagementCommentDTO.Description)] = note?.Description ?? string.Empty;
                            newData.Add(expando);
                        }
                    }
                }
                return newData;
            }
            catch (Exception e)
            {
                // Any exception is logged with its stack trace, and the caller gets the original
                // data back.
                DocuBoardLogging.DocuBoardBllLogger.Error(e.StackTrace, e);
                return data;
            }
        }

        /// <summary>
        /// Parses each row's I3D value through its text form and skips values that do not parse.
        /// DBNull gives an empty string, so for values "12", DBNull and "7" the result is [12, 7].
        /// A table without an I3D column gives an empty list.
        /// </summary>
        private List<int> GetI3Ds(DataTable dataTable)
        {

            var i3Ds = new List<int>();
            if (!dataTable.Columns.Contains("I3D"))
            {
                return i3Ds;
            }
            foreach (var dataRow in dataTable.Rows)
            {
                if (dataRow is DataRow row &&
                    int.TryParse(row["I3D"]?.ToString(), out var i3d))
                {
                    i3Ds.Add(i3d);
                }
            }

            return i3Ds;
        }

        /// <summary>
        /// The device overviews and the applications are awaited one after the other. One row is
        /// then built for each application and joined to its device by DeviceI3D.
        /// </summary>
        private async Task<Bradefen.Interfaces.BL.Result<List<object>>> GetSoftwares(int customerI3D)
        {
            var devices = await IoC.Get<IAssetManagementServerService>().GetAssetManagementDevicesOverviewsByFilter(new Bradefen.Data.WebServices.Monitoring.Helper.AssetManagementDevicesOverviewFilterDTO() { CustomerI3D = customerI3D });
            var response = await IoC.Get<IAssetManagementServerService>().GetAssetManagementApplicationByCustomerId(customerI3D);
            if (response == null || response.IsError)
            {
                // Only the application query is checked for errors; a missing device overview
                // result only leaves the device fields empty below.
                return Bradefen.Interfaces.BL.Result<List<object>>.AsError(response?.Message.Trim());
            }

            var softwares = new List<ExpandoObject>();
            foreach (var application in response.Data)
            {
                dynamic row = new ExpandoObject();
                row.I3D = application.I3D;
                row.DeviceI3D = application.DeviceI3D;
                // This value is overwritten with the device class in the loop below.
                row.UserName = application.DeviceI3D;
                row.Name = application.DisplayName;
                row.Version = application.Version;
                row.Publisher = application.Publisher;
                softwares.Add(row);
            }

            foreach (dynamic expando in softwares)
            {
                // The lookup runs through dynamic binding. If devices.Data is null or no device
                // has a matching I3D, DeviceName and UserName become null.
                expando.DeviceName = devices.Data?.Result.FirstOrDefault(x => x.I3D == expando.DeviceI3D)?.ShortName;
                expando.UserName = devices.Data?.Result.FirstOrDefault(x => x.I3D == expando.DeviceI3D)?.DeviceClass;
            }

            return Bradefen.Interfaces.BL.Result<List<object>>.AsSuccess(softwares.Cast<object>().ToList());
        }

        /// <summary>
        /// Each helper formats the local current time with a format string from Constants. Every
        /// call reads the clock on its own, so separate GetDate and GetTime calls can fall on
        /// either side of midnight.
        /// </summary>
        private string GetDateTime() => DateTime.Now.ToString(Constants.GetFormatDocumentationDateAndTime());

        private string GetDate() => DateTime.Now.ToString(Constants.GetFormatDocumentationDate());

        private string GetTime() => DateTime.Now.ToString(Constants.GetFormatDocumentationTime());

        private string GetWeekDay() => DateTime.Now.ToString(Constants.GetFormatDocumentationDay());

        private string GetMonth() => DateTime.Now.ToString(Constants.GetFormatDocumentationMonth());

        private string GetYear() => DateTime.Now.ToString(Constants.GetFormatDocumentationYear());

        /// <summary>
        /// Always returns a string: either the number of AD users or a localized error text.
        /// </summary>
        private async Task<string> GetUserCount(int customerI3D)
        {
            var users = await IoC.Get<IAssetManagementAdServerService>().GetAllAssetManagementAdUserByCustomer(customerI3D);
            if (users.IsError)
            {
                return LocalizedStrings.DocumentationPageLogic_GetUserCount_FehlerBeimLadenDerBenutzeranzahl;
            }

            if (users.Data == null)
            {
                return LocalizedStrings.DocumentationPageLogic_GetUserCount_FehlerBeimLadenDerBenutzeranzahl;

            }

            return users.Data.ToList().Count.ToString();
        }

        private async Task<string> GetComputerCount(int customerI3D)
        {
            // Counts every device that the filter returns for the customer.
            var devices = await IoC.Get<IAssetManagementServerService>().GetAssetManagementDeviceByFilter(new Bradefen.Data.WebServices.Monitoring.Helper.AssetManagementDeviceFilter() { CustomerI3D = customerI3D });
            if (devices.IsError)
            {
                return LocalizedStrings.DocumentationPageLogic_GetComputerCount_FehlerBeimLadenDerComputeranzahl;
            }

            return (devices.Data.Result).ToList().Count.ToString();
        }

        private async Task<string> GetWorkstationCount(int customerI3D)
        {
            var workstations = await IoC.Get<IAssetManagementServerService>().GetAssetManagementDeviceByFilter(new Bradefen.Data.WebServices.Monitoring.Helper.AssetManagementDeviceFilter() { CustomerI3D = customerI3D });
            if (workstations.IsError)
            {
                return LocalizedStrings.DocumentationPageLogic_GetWorkstationCount_FehlerBeimLadenDerWorkstations;
            }

            // Keeps devices whose DeviceClass string equals the enum name DTE_Workstation. This
            // runs the same query as GetComputerCount, with an added filter.
            var stations = (workstations.Data.Result).Where(x => x.DeviceClass == DeviceClass.DTE_Workstation.ToString()).ToList();
            return stations.Count.ToString();
        }

        #endregion Private Methods
    }
}
