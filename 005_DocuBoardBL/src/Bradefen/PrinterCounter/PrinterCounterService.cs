using TaldaLia.Bradefen.WebServices.Tools.ExtensionMethods;
using Bradefen.Data.WebServices.DocuBoard.PrinterCounter;
using Bradefen.Host.Client;
using Bradefen.Host.Client.ExtensionMethods;
using Bradefen.Host.Client.Factories;
using Bradefen.Host.Messages;
using Bradefen.RMM.WebAPI.Core.Enums;
using DocuBoard.Common.Enums;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.PrinterCounter;
using DocuBoard.Contracts.Bradefen.RMMAgent;
using DocuBoard.DAL;
using DocuBoard.Logging.Util;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen.PrinterCounter
{
    /// <summary>
    /// Printer Counter Service
    /// </summary>
    public class PrinterCounterService : IPrinterCounterService
    {
        /// <summary>
        /// Ruft Printer Counter Models ab
        /// </summary>
        /// <param name="filter">Filter</param>
        /// <returns>Printer Counter Model Liste</returns>
        public async Task<Result<List<PrinterCounterModelDTO>>> GetPrinterCounterModels(PrinterCounterModelFilter filter)
        {
            try
            {
                // Every method in this class fetches credentials under the same token name. They
                // are keyed by the person id from the filter or the first DTO; the InternalId
                // fields only choose which records are addressed.
                Result<int> genIdResult = AssetManagerHelper.genId(DataSourceCategoryEnum.Person.GetEnumDescription(), filter.PersonId);
                PortalConnectionCredentials creds = ApiTokenHelper.GetApiTokenByName(genIdResult.ResultObj, FormsSubModuleActionEnum.DataProtectionPrivacyAll);
                // Only InternalId narrows the query; PersonId serves solely to select credentials.
                PrinterCounterModelFilterUrlRequestBuilder builder = new PrinterCounterModelFilterUrlRequestBuilder(creds.BuildCompletePortalRequestUrl(), creds.BradefenAccessToken)
                    .WithId(filter.InternalId);
                Response<PrinterCounterModelDTO> response = await builder.Request();
                if (response.Error != null)
                {
                    // The message puts a German context line before the portal text, split by a
                    // newline, e.g. "Fehler beim Abrufen der Printer Counter Modelle." then the
                    // portal's message on the next line.
                    return Result<List<PrinterCounterModelDTO>>.Failure($"Fehler beim Abrufen der Printer Counter Modelle.{Environment.NewLine}{response.Error.MessageText}");
                }

                return Result<List<PrinterCounterModelDTO>>.Successful(response.Elements);
            }
            catch (Exception e)
            {
                return Result<List<PrinterCounterModelDTO>>.Failure(e);
            }
        }

        /// <summary>
        /// Speichert oder aktuellisiert Printer Counter Model
        /// </summary>
        /// <param name="toSave">Printer Counter Model Liste, die gespeichert oder aktualisiert werden soll</param>
        /// <returns>Printer Counter Model Liste</returns>
        public async Task<Result<List<PrinterCounterModelDTO>>> SaveOrUpdatePrinterCounterModels(List<PrinterCounterModelDTO> toSave)
        {
            try
            {
                // The first DTO's PersonId selects credentials for the whole batch. A null or
                // empty list throws here, and the catch reports it as a failed Result.
                Result<int> genIdResult = AssetManagerHelper.genId(DataSourceCategoryEnum.Person.GetEnumDescription(), toSave[0].PersonId);
                PortalConnectionCredentials creds = ApiTokenHelper.GetApiTokenByName(genIdResult.ResultObj, FormsSubModuleActionEnum.DataProtectionPrivacyAll);
                PrinterCounterModelEditRequestBuilder builder = new PrinterCounterModelEditRequestBuilder(creds.BuildCompletePortalRequestUrl(), creds.BradefenAccessToken)
                    .WithDTOs(toSave);
                Response<PrinterCounterModelDTO> response = await builder.Request();
                if (response.Error != null)
                {
                    return Result<List<PrinterCounterModelDTO>>.Failure($"Fehler beim Erstellen/Localiserung der PrinterCounterModells.{Environment.NewLine}Error: {response.Error.MessageText}");
                }

                return Result<List<PrinterCounterModelDTO>>.Successful(response.Elements);
            }
            catch (Exception e)
            {
                return Result<List<PrinterCounterModelDTO>>.Failure(e);
            }
        }

        /// <summary>
        /// Löscht Printer Counter Models
        /// </summary>
        /// <param name="filter">Filter</param>
        /// <returns>Ergebnis der Löschung</returns>
        public async Task<Result<List<int>>> DeletePrinterCounterModels(PrinterCounterModelFilter filter)
        {
            try
            {
                Result<int> genIdResult = AssetManagerHelper.genId(DataSourceCategoryEnum.Person.GetEnumDescription(), filter.PersonId);
                PortalConnectionCredentials creds = ApiTokenHelper.GetApiTokenByName(genIdResult.ResultObj, FormsSubModuleActionEnum.DataProtectionPrivacyAll);
                PrinterCounterModelFilterUrlRequestBuilder builder = new PrinterCounterModelFilterUrlRequestBuilder(creds.BuildCompletePortalRequestUrl(), creds.BradefenAccessToken)
                    .WithId(filter.InternalId);
                // BuildDelete is awaited and sends the delete itself; there is no separate Request
                // call. The integers in the response elements are passed back as they are.
                Response<int> response = await builder.BuildDelete();

                return Result<List<int>>.Successful(response.Elements);
            }
            catch (Exception e)
            {
                return Result<List<int>>.Failure(e);
            }
        }

        /// <summary>
        /// ruft printercounter modelconfigs anhand filter ab
        /// </summary>
        /// <param name="filter">Filter</param>
        /// <returns>Liste mit Configs</returns>
        public async Task<Result<List<PrinterCounterModelConfigurationDTO>>> GetPrinterCounterModelConfigurations(PrinterCounterModelConfigurationFilter filter)
        {
            try
            {
                Result<int> genIdResult = AssetManagerHelper.genId(DataSourceCategoryEnum.Person.GetEnumDescription(), filter.PersonId);
                PortalConnectionCredentials creds = ApiTokenHelper.GetApiTokenByName(genIdResult.ResultObj, FormsSubModuleActionEnum.DataProtectionPrivacyAll);
                // Both the model id and the configuration id are set on the url, so either can
                // narrow the result.
                PrinterCounterModelConfigurationFilterUrlRequestBuilder builder = new PrinterCounterModelConfigurationFilterUrlRequestBuilder(creds.BuildCompletePortalRequestUrl(), creds.BradefenAccessToken)
                    .WithModelId(filter.InternalModelId)
                    .WithId(filter.InternalId);
                Response<PrinterCounterModelConfigurationDTO> response = await builder.Request();
                if (response.Error != null)
                {
                    return Result<List<PrinterCounterModelConfigurationDTO>>.Failure($"Fehler beim Abrufen der Printer Counter Modell Konfigurationen.{Environment.NewLine}{response.Error.MessageText}");
                }

                return Result<List<PrinterCounterModelConfigurationDTO>>.Successful(response.Elements);
            }
            catch (Exception e)
            {
                return Result<List<PrinterCounterModelConfigurationDTO>>.Failure(e);
            }
        }

        /// <summary>
        /// Speichert oder aktuellisiert Printer Counter Modelconfigurations
        /// </summary>
        /// <param name="toSave">Printer Counter Modelconfigs die gespeichert oder aktualisiert werden soll</param>
        /// <returns>Printer Counter Modelconfigs Liste</returns>
        public async Task<Result<List<PrinterCounterModelConfigurationDTO>>> SaveOrUpdatePrinterCounterModelConfigurations(List<PrinterCounterModelConfigurationDTO> toSave)
        {
            try
            {
                // As with the models, only the first entry's PersonId picks the credentials; an
                // empty or null list ends in the catch as a failure.
                Result<int> genIdResult = AssetManagerHelper.genId(DataSourceCategoryEnum.Person.GetEnumDescription(), toSave[0].PersonId);
                PortalConnectionCredentials creds = ApiTokenHelper.GetApiTokenByName(genIdResult.ResultObj, FormsSubModuleActionEnum.DataProtectionPrivacyAll);
                PrinterCounterModelConfigurationEditRequestBuilder builder = new PrinterCounterModelConfigurationEditRequestBuilder(creds.BuildCompletePortalRequestUrl(), creds.BradefenAccessToken)
                    .WithDTOs(toSave);
                Response<PrinterCounterModelConfigurationDTO> response = await builder.Request();
                if (response.Error != null)
                {
                    return Result<List<PrinterCounterModelConfigurationDTO>>.Failure($"Fehler beim Erstellen/Localiserung der PrinterCounterModelConfiguration.{Environment.NewLine}Error: {response.Error.MessageText}");
                }

                return Result<List<PrinterCounterModelConfigurationDTO>>.Successful(response.Elements);
            }
            catch (Exception e)
            {
                return Result<List<PrinterCounterModelConfigurationDTO>>.Failure(e);
            }
        }

        /// <summary>
        /// löscht printercountermodelconfig
        /// </summary>
        /// <param name="filter">Filter</param>
        /// <returns>Ergebnis der Löschung</returns>
        public async Task<Result<List<int>>> DeletePrinterCounterModelConfigurations(PrinterCounterModelConfigurationFilter filter)
        {
            try
            {
                Result<int> genIdResult = AssetManagerHelper.genId(DataSourceCategoryEnum.Person.GetEnumDescription(), filter.PersonId);
                PortalConnectionCredentials creds = ApiTokenHelper.GetApiTokenByName(genIdResult.ResultObj, FormsSubModuleActionEnum.DataProtectionPrivacyAll);
                // Only the configuration id is applied here, while the read also passes the model
                // id.
                PrinterCounterModelConfigurationFilterUrlRequestBuilder builder = new PrinterCounterModelConfigurationFilterUrlRequestBuilder(creds.BuildCompletePortalRequestUrl(), creds.BradefenAccessToken)
                    .WithId(filter.InternalId);
                Response<int> response = await builder.BuildDelete();

                return Result<List<int>>.Successful(response.Elements);
            }
            catch (Exception e)
            {
                return Result<List<int>>.Failure(e);
            }
        }

        /// <summary>
        /// Gibt die Printercounteragentconfigurations anhand des Filters zurück
        /// </summary>
        /// <param name="filter">Die id welche für den Filter benutzt wird</param>
        /// <returns>Liste mit den Agentenconfigs</returns>
        public async Task<Result<List<PrinterCounterAgentConfigurationDTO>>> GetPrinterCounterAgentConfigurationsByFilter(PrinterCounterAgentConfigurationFilter filter)
        {
            try
            {
                Result<int> genIdResult = AssetManagerHelper.genId(DataSourceCategoryEnum.Person.GetEnumDescription(), filter.PersonId);
                PortalConnectionCredentials creds = ApiTokenHelper.GetApiTokenByName(genIdResult.ResultObj, FormsSubModuleActionEnum.DataProtectionPrivacyAll);
                // The filter's InternalId is used as the printer counter agent id, not as a
                // configuration id.
                PrinterCounterAgentConfigurationUrlRequest request = new PrinterCounterAgentConfigurationUrlRequestBuilder(creds.BuildCompletePortalRequestUrl(), creds.BradefenAccessToken)
                    .WithPrinterCounterAgentId(filter.InternalId)
                    .Build();

                Response<PrinterCounterAgentConfigurationDTO> response = await request.Request();
                if(response.Error != null)
                {
                    return Result<List<PrinterCounterAgentConfigurationDTO>>.Failure($"Fehler beim Abrufen der Printer Counter Agenten Konfigurationen.{Environment.NewLine}{response.Error.MessageText}");
                }

                return Result<List<PrinterCounterAgentConfigurationDTO>>.Successful(response.Elements);
            }
            catch (Exception ex)
            {
                return Result<List<PrinterCounterAgentConfigurationDTO>>.Failure(ex);
            }
        }

        /// <summary>
        /// Speichert oder aktuellisiert Printer Counter Agentconfigurations
        /// </summary>
        /// <param name="toSave">Printer Counter Agentconfigs die gespeichert oder aktualisiert werden soll</param>
        /// <returns>Printer Counter Agentconfigs Liste</returns>
        public async Task<Result<List<PrinterCounterAgentConfigurationDTO>>> SaveOrUpdatePrinterCounterAgentConfigurations(List<PrinterCounterAgentConfigurationDTO> toSave)
        {
            try
            {
                // The first DTO's PersonId decides the credentials for all entries; an empty or
                // null list fails in the catch.
                Result<int> genIdResult = AssetManagerHelper.genId(DataSourceCategoryEnum.Person.GetEnumDescription(), toSave[0].PersonId);
                PortalConnectionCredentials creds = ApiTokenHelper.GetApiTokenByName(genIdResult.ResultObj, FormsSubModuleActionEnum.DataProtectionPrivacyAll);
                PrinterCounterAgentConfigurationEditRequestBuilder builder = new PrinterCounterAgentConfigurationEditRequestBuilder(creds.BuildCompletePortalRequestUrl(), creds.BradefenAccessToken)
                    .WithDTOs(toSave);
                Response<PrinterCounterAgentConfigurationDTO> response = await builder.Request();
                if (response.Error != null)
                {
                    return Result<List<PrinterCounterAgentConfigurationDTO>>.Failure($"Fehler beim Erstellen/Localiserung der Printer Counter Agentenkonfiguration.{Environment.NewLine}Error: {response.Error.MessageText}");
                }

                return Result<List<PrinterCounterAgentConfigurationDTO>>.Successful(response.Elements);
            }
            catch (Exception e)
            {
                return Result<List<PrinterCounterAgentConfigurationDTO>>.Failure(e);
            }
        }

        /// <summary>
        /// Löscht Printer Counter Agent Konfigurationen
        /// </summary>
        /// <param name="filter">Filter</param>
        /// <returns>Ergebnis der Löschung</returns>
        public async Task<Result> DeletePrinterCounterAgentConfigurations(PrinterCounterAgentConfigurationFilter filter)
        {
            try
            {
                Result<int> genIdResult = AssetManagerHelper.genId(DataSourceCategoryEnum.Person.GetEnumDescription(), filter.PersonId);
                PortalConnectionCredentials creds = ApiTokenHelper.GetApiTokenByName(genIdResult.ResultObj, FormsSubModuleActionEnum.DataProtectionPrivacyAll);
                // The delete is built from the same request the read uses, so the same agent id
                // selects what is removed.
                PrinterCounterAgentConfigurationUrlRequest request = new PrinterCounterAgentConfigurationUrlRequestBuilder(creds.BuildCompletePortalRequestUrl(), creds.BradefenAccessToken)
                    .WithPrinterCounterAgentId(filter.InternalId)
                    .Build();

                // The integers returned by the delete are not passed on; the caller only gets a
                // plain Result.
                Response<int> response = await request.BuildDelete();

                return Result.Successful();
            }
            catch (Exception ex)
            {
                return Result.Failure(ex);
            }
        }
    }
}
