/*
 * Builds the list of label/value rows that describe one customer, each row being an ExpandoObject
 * with a Property member (the label) and a Name member (the value). The customer is fetched first;
 * then the customer-kind custom category columns other than pictures, then this customer's values
 * for those columns. A failed customer lookup ends the method with an error result. A failed
 * custom category lookup is logged, and the rows gathered so far are still returned.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Caliburn.Micro;
using Bradefen.Common;
using Bradefen.Controls;
using Bradefen.Controls.Documentation;
using Bradefen.Core;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces;
using Bradefen.Interfaces.BL;
using Bradefen.Interfaces.CustomCategory;
using Bradefen.Interfaces.CustomCategory.Filter;
using TaldaLia.Bradefen.WebServices;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.CustomCategory;
using DevExpress.Data.Filtering;
using DevExpress.Mvvm.Native;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.LayoutControl;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Logging;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Services;
using Zenvirix.MVVM.Util.Util;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic
{
    public sealed partial class DocumentationPageLogic : IDocumentationPageLogic
    {
        /// <summary>
        /// Returns five fixed rows (name, address, phone, email, website) followed by one row per
        /// non-picture custom category column, in the order the column service returns them.
        /// </summary>
        private async Task<Result<List<dynamic>>> GetCustomerInfos(int customerI3D)
        {
            //Get selected customer
            var customerResult = await IoC.Get<ICustomerService>().GetCustomerByI3D(customerI3D);

            // A null reply from the customer service is reported with a localized error message
            // instead of being dereferenced below.
            if (customerResult == null)
                return Result<List<dynamic>>.AsError(LocalizedStrings.DocumentationPageLogic_GetServerRackImage_EsKonntenKeineDatenGeladenWerden);

            // The service's own message is passed on unchanged, so the caller sees why the lookup
            // failed.
            if (customerResult.IsError)
                return Result<List<dynamic>>.AsError(customerResult.Message);

            // Rows are appended in a fixed order, and the early returns below hand back whatever
            // this list already holds.
            var rows = new List<dynamic>();
                //Name
            dynamic nameRow = new ExpandoObject();
            nameRow.Property = LocalizedStrings.DalrotiaActivationView_Kundenname;
            nameRow.Name = customerResult.Data.Name;
            rows.Add(nameRow);
                //Anschrift
            dynamic addressRow = new ExpandoObject();
            addressRow.Property = LocalizedStrings.ClientAdministrationView_Anschrift;
            var customerAddress = customerResult.Data.DefaultAddress;
            // Each part goes through null-conditional access, so missing parts become empty text
            // while the separators stay: Street "Main 1", Zip "123", City "Town" and no Country
            // gives "Main 1, 123, Town, ", and no default address at all gives ", , , ".
            addressRow.Name = customerAddress?.Street +", "+ customerAddress?.Zip + ", " + customerAddress?.City + ", " + customerAddress?.Country?.Name;
            rows.Add(addressRow);
            //Telefon
            dynamic phoneRow = new ExpandoObject();
            phoneRow.Property = LocalizedStrings.ClientAdministrationView_Telefon;
            phoneRow.Name = customerResult.Data.Phone;
            rows.Add(phoneRow);
            //Email
            dynamic emailRow = new ExpandoObject();
            // This label is a literal string, unlike the localized labels of the rows above.
            emailRow.Property = "Email";
            emailRow.Name = customerResult.Data.EMail;
            rows.Add(emailRow);
            //Webseite
            dynamic websiteRow = new ExpandoObject();
            websiteRow.Property = "Webseite";
            websiteRow.Name = customerResult.Data.Website;
            rows.Add(websiteRow);

            //Custom Kategoriefelder laden

            //alle anzeigbaren Felder für Kunden
            var customCategoryColumnsResult = await IoC.Get<IAssetManagementCustomCategoryService>()
                .GetAssetManagementCustomCategoryColumnsByFilter(
                    new AssetManagementCustomCategoryColumnFilter()
                    {
                        ObjectKinds = new List<AssetManagementCustomCategoryObjectKind>()
                        {
                            AssetManagementCustomCategoryObjectKind.Customer
                        }
                    });

            // Returning the rows built so far keeps the customer's fixed rows available even when
            // the custom fields cannot be loaded.
            if (customCategoryColumnsResult.IsError)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("CustomCategoryService->GetAssetManagementCustomCategoryColumnsByFilter" + Environment.NewLine + customCategoryColumnsResult.Message);
                return rows;
            }

            //filter für anzeigbaren felder (ohne Bild)
            var customCategoryColumns = customCategoryColumnsResult.Data.EmptyIfNull().Where(x => x.DataKind != AssetManagementCustomCategoryFieldType.Picture).ToList();

            //wenn es keine felder (ohne bild) gibt -> return rows
            if (!customCategoryColumns.Any())
                return rows;

            //werte für aktuellen kunden laden
            var customCategoryCustomersResult = await IoC.Get<IAssetManagementCustomCategoryService>()
                .GetAssetManagementCustomCategoryDatasByFilter(
                    new AssetManagementCustomCategoryDataFilter()
                    {
                        ObjectI3Ds = customerI3D.ObjectToList(),
                        ColumnI3Ds = customCategoryColumns.Select(x => x.I3D).ToList()
                    });

            // As above, only the five fixed rows are returned, because the loop that adds custom
            // field rows has not run yet.
            if (customCategoryCustomersResult.IsError)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error("CustomCategoryService->GetAssetManagementCustomCategoryDatasByFilter" + Environment.NewLine + customCategoryCustomersResult.Message);
                return rows;
            }

            //foreach custom kategorie spalte wird eintrag hinzugefügt
            foreach (var customCategoryColumn in customCategoryColumns)
            {
                // Every filtered column gets a row whether or not the customer has a stored value
                // for it.
                dynamic customFieldRow = new ExpandoObject();
                // The column's name serves as the row label.
                customFieldRow.Property = customCategoryColumn.Name;
                // Uses the first stored value for this column and falls back to the column's
                // default when the customer has none. The data call's error state is checked
                // above, so Data is only read after a successful lookup.
                customFieldRow.Name = (customCategoryCustomersResult.Data.FirstOrDefault(x => x.ColumnI3D == customCategoryColumn.I3D)?.Value ?? customCategoryColumn.DefaultValue);
                rows.Add(customFieldRow);
            }

            // With no visible custom columns, the method has already returned the five fixed rows
            // before reaching this point.
            return rows;
        }
    }
}
