/*
 * Turns documentation-page operations into awaited calls on services resolved from the
 * Caliburn.Micro IoC container, and wraps each outcome in a Result with a localized message. Pages
 * cross the service boundary as DTOs and are wrapped into DocumentationPage objects on the way
 * back. Saving pages also announces the saved list through the event aggregator. Rendered
 * documents are stored as files in the customer's documentation directory: the directory is looked
 * up first, then the file is added to it. Text, image and table variables are resolved by matching
 * exact variable names to helper methods, with a null or zero customer key giving placeholder
 * results.
 */
using Caliburn.Micro;
using Bradefen.Controls.Documentation;
using Bradefen.Controls.Documentation.Entities;
using Bradefen.Data.Entities.Administration.FileManagement;
using Bradefen.Data.WebServices.Administration.FileManagement;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces;
using Bradefen.Interfaces.BL;
using Bradefen.Interfaces.CustomCategory;
using Bradefen.Interfaces.CustomCategory.Filter;
using TaldaLia.Bradefen.WebServices.Entities.CustomCategory;
using DocuBoard.BL;
using DocuBoard.BL.Events.Documentation;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Documentation;
using DocuBoard.WPF.Resources;
using Renci.SshNet;
using Zenvirix.MVVM.Util.Util.Extensions;
using Simple.DotNMap;
using SnmpSharpNet;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic
{
    public sealed partial class DocumentationPageLogic : IDocumentationPageLogic
    {
        /// <summary>
        /// Bits in 1024³ bytes: 1024·1024·1024·8 = 8,589,934,592, which lets a bit count be related
        /// to gigabytes.
        /// </summary>
        private const long BitToGbMultiplier = 1024L * 1024L * 1024L * 8L;
        /// <summary>
        /// Bytes in 1024³ bytes, that is 1,073,741,824.
        /// </summary>
        private const long ByteToGbMultiplier = 1024L * 1024L * 1024L;

        #region Interface implementation of IDocumentationPageLogic

        /// <summary>
        /// Loads pages matching the filter from IDocumentationService and wraps each returned DTO
        /// in a DocumentationPage. On error it returns no data, only a formatted message that
        /// places the service message on a new line after the localized text.
        /// </summary>
        public async Task<Result<List<DocumentationPage>>> GetDocumentationPages(TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation.DocumentationPageFilter filter)
        {
            var result = await IoC.Get<IDocumentationService>().GetDocumentationPages(filter);

            if (result.IsError)
            {
                // Format argument 0 is a line break and argument 1 is the service's message, so
                // the localized template must contain both placeholders.
                return Result<List<DocumentationPage>>.AsError(string.Format(LocalizedStrings.DocumentationPageLogic_GetDocumentationPages_BeimLadenDerDokumentationsseitenIstFolgenderFehlerAufgetreten01, Environment.NewLine, result.Message));
            }

            // The list is rebuilt in the service's order, one DocumentationPage per returned DTO.
            return Result<List<DocumentationPage>>.AsSuccess(result.Data.Select(x => new DocumentationPage(x)).ToList());
        }

        /// <summary>
        /// Sends all pages as DTOs in one call and returns the pages as the service handed them
        /// back, not the caller's input list.
        /// </summary>
        public async Task<Result<List<DocumentationPage>>> SaveOrUpdateDocumentationPages(List<DocumentationPage> pages)
        {
            var result = await IoC.Get<IDocumentationService>().SaveOrUpdateDocumentationPages(pages.Select(x => x.ToDto()).ToList());

            if (result.IsError)
            {
                return Result<List<DocumentationPage>>.AsError(string.Format(LocalizedStrings.DocumentationPageLogic_SaveOrUpdateDocumentationPages_BeimSpeichernDerDokumentationsseitenIstFolgenderFehlerAufgetreten01, Environment.NewLine, result.Message));
            }
            // The event and the return value use the server's returned pages, so subscribers and
            // the caller see the same objects.
            var newPages = result.Data.Select(x => new DocumentationPage(x)).ToList();
            // Published on the UI thread and awaited before returning. As a result, subscribers
            // such as views can update bindings safely before the caller continues. On a service
            // error nothing is published.
            await IoC.Get<IEventAggregator>().PublishOnUIThreadAsync(new OnDocumentationPagesUpdated(newPages));
            return Result<List<DocumentationPage>>.AsSuccess(newPages);
        }



        /// <summary>
        /// Stores a rendered document in the customer's DocuBoard documentation directory with the
        /// extension .inovonic. Two awaited steps run in order: resolve the directory reference for
        /// the customer, then add the file under that directory's I3D. The first failure stops the
        /// sequence and its message is returned.
        /// </summary>
        public async Task<Result> SaveDocument(byte[] document, string name, int? customerI3D)
        {
            if (customerI3D == null || customerI3D == 0) // Templates and Guides
            {
                return Result.AsError(LocalizedStrings.DocumentationPageLogic_SaveDocument_VorlagenKönnenNichtAbgespeichertWerden);
            }

            var documentationTime = DateTime.Now;
            // The invariant-culture format writes the date with slashes and the time with colons,
            // for example MM/dd/yyyy HH:mm:ss. Replacing both with dashes gives MM-dd-yyyy
            // HH-mm-ss, keeping separators and colons out of the file name. The timestamp is local
            // time.
            var dateFilename = documentationTime.ToString(CultureInfo.InvariantCulture).Replace(':', '-').Replace('/', '-');
            var directoryResult = await IoC.Get<IBradefenDirectoryService>().GetDirectoryReference(new GetDirectoryReferenceRequest
            {
                ObjectI3D = customerI3D.Value,
                ObjectKind = BradefenObjectKindNumeric.Customer,
                ReferenceKind = DirectoryReferenceKind.DocuBoardDocumentationDirectory
            });
            // A successful call without data is also treated as a failure, because the directory's
            // I3D is needed for the next request.
            if (directoryResult.IsError || directoryResult.Data == null)
            {
                return Result.AsError(directoryResult.Message);
            }
            var addDocumentResult = await IoC.Get<IBradefenDirectoryService>().AddDocumentToDirectory(new AddDocumentToDirectoryRequest
            {
                DirectoryID = directoryResult.Data.I3D,
                FileData = document,
                Filename = name + "_" + dateFilename + ".inovonic",
            });

            if (addDocumentResult.IsError)
            {
                return Result.AsError(addDocumentResult.Message);
            }

            return Result.AsSuccess();
        }


        /// <summary>
        /// Follows the same steps as SaveDocument; only the .pdf extension of the stored file name
        /// differs.
        /// </summary>
        public async Task<Result> SaveDocumentAsPdf(byte[] document, string name, int? customerI3D)
        {
            if (customerI3D == null || customerI3D == 0) // Templates and Guides
            {
                return Result.AsError(LocalizedStrings.DocumentationPageLogic_SaveDocument_VorlagenKönnenNichtAbgespeichertWerden);
            }

            var documentationTime = DateTime.Now;
            var dateFilename = documentationTime.ToString(CultureInfo.InvariantCulture).Replace(':', '-').Replace('/', '-');
            var directoryResult = await IoC.Get<IBradefenDirectoryService>().GetDirectoryReference(new GetDirectoryReferenceRequest
            {
                ObjectI3D = customerI3D.Value,
                ObjectKind = BradefenObjectKindNumeric.Customer,
                ReferenceKind = DirectoryReferenceKind.DocuBoardDocumentationDirectory
            });
            if (directoryResult.IsError || directoryResult.Data == null)
            {
                return Result.AsError(directoryResult.Message);
            }
            var addDocumentResult = await IoC.Get<IBradefenDirectoryService>().AddDocumentToDirectory(new AddDocumentToDirectoryRequest
            {
                DirectoryID = directoryResult.Data.I3D,
                FileData = document,
                Filename = name + "_" + dateFilename + ".pdf",
            });

            if (addDocumentResult.IsError)
            {
                return Result.AsError(addDocumentResult.Message);
            }

            return Result.AsSuccess();
        }

        #endregion Interface implementation of IDocumentationPageLogic

        #region Variable Data

        /// <summary>
        /// Loads every asset-management custom category column, since the filter is passed with
        /// default values. On success the service's list is returned unchanged.
        /// </summary>
        public async Task<Result<List<AssetManagementCustomCategoryColumnDTO>>> GetCustomPropertyColumns()
        {
            var propertyResult = await IoC.Get<IAssetManagementCustomCategoryService>().GetAssetManagementCustomCategoryColumnsByFilter(new AssetManagementCustomCategoryColumnFilter());

            if (propertyResult.IsError)
            {
                return Result<List<AssetManagementCustomCategoryColumnDTO>>.AsError(string.Format(LocalizedStrings.DocumentationPageLogic_GetCustomProperties_Fehler_beim_Laden_der_eigenen_Felder_, Environment.NewLine, propertyResult.Message));
            }

            return Result<List<AssetManagementCustomCategoryColumnDTO>>.AsSuccess(propertyResult.Data);
        }

        /// <summary>
        /// Resolves an image placeholder by its exact name. Logo variables need only the customer
        /// or mandator, while rack images need a condition that selects the rack. Without a
        /// customer, for example in templates, an empty byte array is returned as success rather
        /// than an error.
        /// </summary>
        public async Task<Result<byte[]>> LoadImageVariableData(string variableName, DocumentationPageVariableCondition condition, int? customerI3D)
        {
            if (customerI3D == null || customerI3D == 0)
            {
                return Result<byte[]>.AsSuccess(new byte[0]);
            }

            // The customer logo is fetched for the given customer key. Both mandator variables use
            // GetMandatorLogo, and the flag selects the footer image (true) or the logo (false).
            if (variableName == "[Kunden-Logo]")
            {
                return await GetCustomerLogo(customerI3D.Value);
            }

            if (variableName == "[Mandanten-Logo]")
            {
                return await GetMandatorLogo(false);
            }

            if (variableName == "[Mandanten-Footer]")
            {
                return await GetMandatorLogo(true);
            }

            if (variableName == "[Rack-Bild]")
            {
                // A null condition also fails here, because null?.ColumnName is null and not
                // "I3D". That guarantees condition is non-null when ConditionValue is read below.
                if (condition?.ColumnName != "I3D")
                {
                    return Result<byte[]>.AsError(LocalizedStrings.DocumentationPageLogic_GetImageVariableData_EsWurdeKeineGültigeI3DÜbergeben);
                }

                // The condition value must parse as an int. For example, "42" loads rack 42, while
                // "abc" or an empty value returns the invalid-I3D error.
                if (!int.TryParse(condition.ConditionValue, out int I3D))
                {
                    return Result<byte[]>.AsError(LocalizedStrings.DocumentationPageLogic_GetImageVariableData_EsWurdeKeineGültigeI3DÜbergeben);
                }

                // The first argument selects the plain rack image (false) or the zoomed one
                // (true).
                return await GetServerRackImage(false, I3D);
            }

            if (variableName == "[Rack-Bild im Zoom]")
            {
                if (condition?.ColumnName != "I3D")
                {
                    return Result<byte[]>.AsError(LocalizedStrings.DocumentationPageLogic_GetImageVariableData_EsWurdeKeineGültigeI3DÜbergeben);
                }

                if (!int.TryParse(condition.ConditionValue, out int I3D))
                {
                    return Result<byte[]>.AsError(LocalizedStrings.DocumentationPageLogic_GetImageVariableData_EsWurdeKeineGültigeI3DÜbergeben);
                }

                return await GetServerRackImage(true, I3D);
            }
            // An unknown name throws instead of returning an error Result, so callers must only
            // pass the names handled above.
            throw new NotImplementedException("Image variable " + variableName);
        }

        /// <summary>
        /// Accepts only the two rack image variables, with the same condition checks as
        /// LoadImageVariableData. Logo variables are not handled here and end in
        /// NotImplementedException.
        /// </summary>
        public async Task<Result<byte[]>> LoadImageVariableDataWithCondition(string variableName, DocumentationPageVariableCondition condition, int? customerI3D)
        {
            if (customerI3D == null || customerI3D == 0)
            {
                return Result<byte[]>.AsSuccess(new byte[0]);
            }

            if (variableName == "[Rack-Bild]")
            {
                if (condition?.ColumnName != "I3D")
                {
                    return Result<byte[]>.AsError(LocalizedStrings.DocumentationPageLogic_GetImageVariableData_EsWurdeKeineGültigeI3DÜbergeben);
                }

                if (!int.TryParse(condition.ConditionValue, out int I3D))
                {
                    return Result<byte[]>.AsError(LocalizedStrings.DocumentationPageLogic_GetImageVariableData_EsWurdeKeineGültigeI3DÜbergeben);
                }

                return await GetServerRackImage(false, I3D);
            }

            if (variableName == "[Rack-Bild im Zoom]")
            {
                if (condition?.ColumnName != "I3D")
                {
                    return Result<byte[]>.AsError(LocalizedStrings.DocumentationPageLogic_GetImageVariableData_EsWurdeKeineGültigeI3DÜbergeben);
                }

                if (!int.TryParse(condition.ConditionValue, out int I3D))
                {
                    return Result<byte[]>.AsError(LocalizedStrings.DocumentationPageLogic_GetImageVariableData_EsWurdeKeineGültigeI3DÜbergeben);
                }

                return await GetServerRackImage(true, I3D);
            }
            throw new NotImplementedException("Image variable " + variableName);
        }

        /// <summary>
        /// Builds a DataTable named after the variable. Without a customer it returns an empty
        /// table of that name. Only the DHCP reservation variable is recognised, and it requires an
        /// I3D condition naming the DHCP server. Any other name throws.
        /// </summary>
        public async Task<Result<DataTable>> LoadTableVariableDataWithCondition(string variableName, DocumentationPageVariableCondition condition, int? customerI3D)
        {
            if (customerI3D == null || customerI3D == 0)
            {
                return Result<DataTable>.AsSuccess(new List<object>().ToDataTable(variableName));
            }

            AssetManagementCustomCategoryObjectKind? customPropertyType = null;

            Result<List<object>> result;

            if (variableName == "[DHCP-Server::Reservierungen]")
            {
                // The condition is rejected when it is missing, names another column, or its value
                // is null, empty or whitespace.
                if (condition?.ColumnName != "I3D" || String.IsNullOrWhiteSpace(condition?.ConditionValue))
                {
                    return Result<DataTable>.AsError(LocalizedStrings.DocumentationPageLogic_GetTableVariableData_Es_wird_eine_aktive_Bedingung_mit_der_I3D_des_DHCP_Servers_benötigt);
                }

                // The condition value is passed on as a string, not parsed here.
                result = await GetDhcpServersReservations(customerI3D.Value, condition.ConditionValue);
            }
            else
            {
                throw new NotImplementedException("Table variable " + variableName);
            }

            // A service error is reported with a fixed prefix. A success without data is rejected
            // separately below, so ToDataTable never receives null.
            if (result.Status == ResultStatus.Error)
            {
                return Result<DataTable>.AsError("Tabellenvariable konnte nicht angelegt werden: " + result.Message);
            }

            if (result.Data == null)
            {
                return Result<DataTable>.AsError(LocalizedStrings.DocumentationPageLogic_GetTableVariableData_Tabellenvariable_konnte_nicht_erstellt_werden__die_Objekte_waren_null);
            }

            var asDataTable = result.Data.ToDataTable(variableName);

            // Custom property columns are loaded into the table only when a branch above has set
            // customPropertyType. The kind is then passed together with the customer key.
            if (customPropertyType != null)
            {
                await LoadCustomProperties(asDataTable, (AssetManagementCustomCategoryObjectKind)customPropertyType, customerI3D.Value);
            }

            return Result<DataTable>.AsSuccess(asDataTable);
        }

        /// <summary>
        /// Maps each text placeholder to its value by exact, case-sensitive name comparison,
        /// checked in sequence. Without a customer every variable yields "---", including the date
        /// and mandator variables, so templates show a placeholder. Date and time variables are
        /// computed synchronously. Count and contact variables query the given customer, and
        /// mandator variables take no customer key.
        /// </summary>
        public async Task<Result<string>> LoadTextVariableData(string variableName, int? customerI3D)
        {
            if (customerI3D == null || customerI3D == 0)
            {
                return Result<string>.AsSuccess("---");
            }

            if (variableName == "[Kundenname]")
            {
                return await GetCustomerName(customerI3D.Value);
            }
            if (variableName == "[Kunden-Telefonnummer]")
            {
                return await GetCustomerPhone(customerI3D.Value);
            }

            if (variableName == "[Mandantenname]")
            {
                return await GetMandatorName();
            }
            if (variableName == "[Mandanten-Adresse]")
            {
                return await GetMandatorAddress();
            }
            if (variableName == "[Mandanten-Telefonnummer]")
            {
                return await GetMandatorPhone();
            }
            if (variableName == "[Mandanten-E-Mail-Adresse]")
            {
                return await GetMandatorMail();
            }
            if (variableName == "[Mandanten-Internetadresse]")
            {
                return await GetMandatorWebsite();
            }
            if (variableName == "[Mandanten-IBAN]")
            {
                return await GetMandatorIban();
            }
            if (variableName == "[Mandanten-BIC]")
            {
                return await GetMandatorBic();
            }
            if (variableName == "[DocuBoard-Version]")
            {
                // The version text is a fixed literal returned directly rather than read at
                // runtime.
                return "26.3.0.198";
            }
            if (variableName == "[Datum und Uhrzeit]")
            {
                return GetDateTime();
            }
            if (variableName == "[Datum]")
            {
                return GetDate();
            }
            if (variableName == "[Uhrzeit]")
            {
                return GetTime();
            }
            if (variableName == "[Wochentag]")
            {
                return GetWeekDay();
            }
            if (variableName == "[Monat]")
            {
                return GetMonth();
            }
            if (variableName == "[Jahr]")
            {
                return GetYear();
            }
            if (variableName == "[Anzahl Benutzer]")
            {
                return await GetUserCount(customerI3D.Value);
            }
            if (variableName == "[Anzahl Computer]")
            {
                return await GetComputerCount(customerI3D.Value);
            }
            if (variableName == "[Anzahl Arbeitsstationen]")
            {
                return await GetWorkstationCount(customerI3D.Value);
            }
            if (variableName == "[Anzahl virtuelle Systeme]")
            {
                return await GetVmCount(customerI3D.Value);
            }
            if (variableName == "[Anzahl virtueller Hosts]")
            {
                return await GetVmHostsCount(customerI3D.Value);
            }
            if (variableName == "[Anzahl Server]")
            {
                return await GetServerCount(customerI3D.Value);
            }
            if (variableName == "[Anzahl DNS Server]")
            {
                return await GetDnsServerCount(customerI3D.Value);
            }
            if (variableName == "[Anzahl Exchange Server]")
            {
                return await GetExchangeServerCount(customerI3D.Value);
            }
            if (variableName == "[Adresse]")
            {
                return await GetCustomerAddress(customerI3D.Value);
            }
            if (variableName == "[E-Mail-Adresse]")
            {
                return await GetCustomerEMail(customerI3D.Value);
            }
            if (variableName == "[Fax]")
            {
                return await GetCustomerFax(customerI3D.Value);
            }
            if (variableName == "[Kundennummer]")
            {
                return await GetCustomerNumber(customerI3D.Value);
            }
            if (variableName == "[Internetadresse]")
            {
                return await GetCustomerWebsite(customerI3D.Value);
            }

            if (variableName == "[Hauptansprechpartner::bradefen ID]")
            {
                return await GetCustomerMainContactBradefen(customerI3D.Value);
            }

            if (variableName == "[Hauptansprechpartner::E-Mail-Adresse]")
            {
                return await GetCustomerMainContactEMail(customerI3D.Value);
            }

            if (variableName == "[Hauptansprechpartner::Telefonnummer]")
            {
                return await GetCustomerMainContactPhone(customerI3D.Value);
            }

            if (variableName == "[Nebenansprechpartner::bradefen ID]")
            {
                return await GetCustomerMain2ContactBradefen(customerI3D.Value);
            }

            if (variableName == "[Nebenansprechpartner::E-Mail-Adresse]")
            {
                return await GetCustomerMain2ContactEMail(customerI3D.Value);
            }

            if (variableName == "[Nebenansprechpartner::Telefonnummer]")
            {
                return await GetCustomerMain2ContactPhone(customerI3D.Value);
            }

            if (variableName == "[Mandanten-Fax]")
            {
                return await GetCustomerMandatorFax(customerI3D.Value);
            }

            if (variableName == "[Notiz]")
            {
                return await GetCustomerComment(customerI3D.Value);
            }

            // Any name not matched above, including one with different case or spacing, ends here
            // with an exception rather than an error Result.
            throw new NotImplementedException("Text variable " + variableName);
        }

        #endregion Variable Data
    }
}
