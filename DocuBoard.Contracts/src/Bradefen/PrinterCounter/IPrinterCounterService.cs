using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.DocuBoard.PrinterCounter;
using DocuBoard.Common.Helper;

namespace DocuBoard.Contracts.Bradefen.PrinterCounter
{
    /// <summary>
    /// Contract for printer counter models, their configurations and agent configurations.
    /// </summary>
    public interface IPrinterCounterService
    {
        #region PrinterCounterModels
        /// <summary>
        /// Get Printer Counter Model
        /// </summary>
        /// <param name="filter">Printer Counter Model filter</param>
        /// <returns>List of Printer Counter Model for given filter</returns>
        Task<Result<List<PrinterCounterModelDTO>>> GetPrinterCounterModels(PrinterCounterModelFilter filter);

        /// <summary>
        ///  Updates or creates a list of printer counter models
        /// </summary>
        /// <param name="toSave">List of Printer Counter Models to be saved/updated</param>
        /// <returns>List of saved/updated Printer Counter Models</returns>
        Task<Result<List<PrinterCounterModelDTO>>> SaveOrUpdatePrinterCounterModels(List<PrinterCounterModelDTO> toSave);

        /// <summary>
        /// Delete Printer Counter Models
        /// </summary>
        /// <param name="filter">Printer Counter Model filter</param>
        /// <returns>List of deleted Printer Counter Model ids</returns>
        Task<Result<List<int>>> DeletePrinterCounterModels(PrinterCounterModelFilter filter);
        #endregion

        #region PrinterCounterModelConfigurations
        /// <summary>
        /// Get Printer Counter Model Configurations
        /// </summary>
        /// <param name="filter">Printer Counter Model Configuration filter</param>
        /// <returns>List of Printer Counter Model Configurations for given filter</returns>
        Task<Result<List<PrinterCounterModelConfigurationDTO>>> GetPrinterCounterModelConfigurations(PrinterCounterModelConfigurationFilter filter);

        /// <summary>
        ///  Updates or creates a list of printer counter model configurations
        /// </summary>
        /// <param name="toSave">List of Printer Counter Model Configurations to be saved/updated</param>
        /// <returns>List of saved/updated Printer Counter Model Configurations</returns>
        Task<Result<List<PrinterCounterModelConfigurationDTO>>> SaveOrUpdatePrinterCounterModelConfigurations(List<PrinterCounterModelConfigurationDTO> toSave);

        /// <summary>
        /// Delete Printer Counter Model Configurations
        /// </summary>
        /// <param name="filter">Printer Counter Model Configuration filter</param>
        /// <returns>List of deleted Printer Counter Model Configuration ids</returns>
        Task<Result<List<int>>> DeletePrinterCounterModelConfigurations(PrinterCounterModelConfigurationFilter filter);
        #endregion

        #region PrinterCounterAgentConfigurations
        /// <summary>
        /// Get Printer Counter Agent Configurations by filter
        /// </summary>
        /// <param name="filter">Printer Counter Agent Configuration filter</param>
        /// <returns>List of Printer Counter Agent Configurations for the given filter</returns>
        Task<Result<List<PrinterCounterAgentConfigurationDTO>>> GetPrinterCounterAgentConfigurationsByFilter(PrinterCounterAgentConfigurationFilter filter);

        /// <summary>
        ///  Updates or creates a list of printer counter agent configurations
        /// </summary>
        /// <param name="toSave">List of Printer Counter Agent Configurations to be saved/updated</param>
        /// <returns>List of saved/updated Printer Counter Agent Configurations</returns>
        Task<Result<List<PrinterCounterAgentConfigurationDTO>>> SaveOrUpdatePrinterCounterAgentConfigurations(List<PrinterCounterAgentConfigurationDTO> toSave);

        /// <summary>
        /// Delete Printer Counter Agent Configurations
        /// </summary>
        /// <param name="filter">Printer Counter Agent Configuration filter</param>
        /// <returns>List of deleted Printer Counter Agent Configuration ids</returns>
        Task<Result> DeletePrinterCounterAgentConfigurations(PrinterCounterAgentConfigurationFilter filter);
        #endregion
    }
}
