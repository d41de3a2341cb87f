using TaldaLia.Bradefen.WebServices.Tools.ExtensionMethods;
using DocuBoard.DAL.Common;
using Bradefen.Data.WebServices.DocuBoard.PrinterCounter;
using Bradefen.Host.Client;
using Bradefen.Host.Client.ExtensionMethods;
using Bradefen.Host.Messages;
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
                // Every method in this class sends its call with the session ticket; the filter
                // goes to the service as it is.
                Response<PrinterCounterModelDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.PrinterCounterModelFilterUrl(filter.ToRequest()));
                if (response.Error != null)
                {
                    // The message puts a German context line before the service's text, split by a
                    // newline, e.g. "Fehler beim Abrufen der Printer Counter Modelle." then the
                    // service's message on the next line.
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
                Response<PrinterCounterModelDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.PrinterCounterModelEdit(toSave.ToRequest()));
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
                // The integers in the response elements are passed back as they are.
                Response<int> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeletePrinterCounterModelFilterUrl(filter.ToRequest()));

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
                Response<PrinterCounterModelConfigurationDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.PrinterCounterModelConfigurationFilterUrl(filter.ToRequest()));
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
                Response<PrinterCounterModelConfigurationDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.PrinterCounterModelConfigurationEdit(toSave.ToRequest()));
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
                Response<int> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeletePrinterCounterModelConfigurationFilterUrl(filter.ToRequest()));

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
                Response<PrinterCounterAgentConfigurationDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.PrinterCounterAgentConfigurationUrl(filter.ToRequest()));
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
                Response<PrinterCounterAgentConfigurationDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.PrinterCounterAgentConfigurationEdit(toSave.ToRequest()));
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
                // The delete takes the same filter the read uses, so the same agent id selects
                // what is removed.
                // The integers returned by the delete are not passed on; the caller only gets a
                // plain Result.
                Response<int> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeletePrinterCounterAgentConfigurationUrl(filter.ToRequest()));

                return Result.Successful();
            }
            catch (Exception ex)
            {
                return Result.Failure(ex);
            }
        }
    }
}
