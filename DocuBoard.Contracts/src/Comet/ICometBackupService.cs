using System.Collections.Generic;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.Comet;
using TaldaLia.Bradefen.WebServices.RestRequests.RmmBackup;
using DocuBoard.Common.Helper;

namespace DocuBoard.Contracts.Comet
{
    /// <summary>
    /// Contract for backup accounts, credentials, clients, device installations and account
    /// secrets.
    /// </summary>
    public interface ICometBackupService
    {
        /// <summary>
        /// Gets the comet account.
        /// </summary>
        Task<Result<CometAccountDTO>> GetCometAccount();

        /// <summary>
        /// Get the i3d of the comet account from the ECSP office.
        /// </summary>
        Task<Result<int>> GetOwnAccountI3DFromOffice();

        /// <summary>
        /// Creates or updates the comet account.
        /// </summary>
        Task<Result<CometAccountDTO>> SaveOrUpdateCometAccount(CometAccountDTO cometAccount);

        /// <summary>
        /// Save or update a comet credential
        /// </summary>
        /// <param name="cometCredentials"></param>
        /// <returns>The credential, which has been created or updated</returns>
        Task<Result<CometCredentialsDTO>> SaveOrUpdateCometServerCredentials(CometCredentialsDTO cometCredentials);

        /// <summary>
        /// Get a comet credential based on a filter
        /// </summary>
        /// <param name="filter"></param>
        /// <returns>A comet credential</returns>
        Task<Result<CometCredentialsDTO>> GetCometServerCredentials(CometCredentialsFilter filter);

        /// <summary>
        /// Get a wasabi credential based on a filter
        /// </summary>
        /// <param name="filter"></param>
        /// <returns>A wasabi credential</returns>
        Task<Result<WasabiCredentialsDTO>> GetWasabiCredentials(WasabiCredentialsFilter filter);

        /// <summary>
        /// Create or update a wasabi credential
        /// </summary>
        /// <param name="wasabiCredentials"></param>
        /// <returns>The wasabi credential, which has been created or updated</returns>
        Task<Result<WasabiCredentialsDTO>> SaveOrUpdateWasabiCredentials(WasabiCredentialsDTO wasabiCredentials);

        /// <summary>
        /// Get comet clients based on a filter
        /// </summary>
        /// <param name="filter"></param>
        /// <returns>A list of comet clients</returns>
        Task<Result<List<CometClientsDTO>>> GetCometClients(CometClientsFilter filter);

        /// <summary>
        /// Create or update comet clients
        /// </summary>
        /// <returns>The comet clients, which has been created or updated</returns>
        Task<Result<List<CometClientsDTO>>> SaveOrUpdateCometClients(List<CometClientsDTO> clients);

        /// <summary>
        /// Create or update requested backup installations
        /// </summary>
        /// <returns>The requested backup installations, which have been created or updated</returns>
        Task<Result<List<RequestedBackupInstallationDTO>>> SaveOrUpdateRequestedBackupInstallation(List<RequestedBackupInstallationDTO> backupInstallations);

        /// <summary>
        /// Create or update informations about the backup device
        /// </summary>
        /// <returns>The information about the backup device, which has been created or updated</returns>
        Task<Result<BackupDeviceInformationDTO>> SaveOrUpdateBackupDeviceInformation(BackupDeviceInformationDTO deviceInformation);

        /// <summary>
        /// Gets the requested backup installation.
        /// </summary>
        /// <param name="filter">Included filter configurations.</param>
        Task<Result<List<RequestedBackupInstallationDTO>>> GetRequestedBackupInstallation(RequestedBackupInstallationFilter filter);

        /// <summary>
        /// Gets the backup device information.
        /// </summary>
        /// <param name="filter">Included filter configurations.</param>
        Task<Result<List<BackupDeviceInformationDTO>>> GetBackupDeviceInformation(BackupDeviceInformationFilter filter);

        /// <summary>
        /// Delete a specific requested backup installation.
        /// </summary>
        /// <param name="backupInstallation">Requested backup.</param>
        Task<Result> DeleteRequestedBackupInstallation(RequestedBackupInstallationDTO backupInstallation);

        /// <summary>
        /// Delete backup device information.
        /// </summary>
        /// <param name="backupDeviceInformation">Information about the backup device.</param>
        Task<Result> DeleteBackupDeviceInformation(BackupDeviceInformationDTO backupDeviceInformation);

        /// <summary>
        /// Get the Otp of the comet admin account.
        /// </summary>
        Task<Result<string>> GetCometAdminOtp(int adminI3D);

        /// <summary>
        ///  Creates or updates a comet admin secret key.
        /// </summary>
        Task<Result> SaveOrUpdateCometAdminSecretKey(CometBackupSecretKeysDTO secretKeyInformation);

        /// <summary>
        /// Get the rmm backup customer statistics.
        /// </summary>
        Task<Result<List<RmmBackupCustomerStatisticDTO>>> GetRmmBackupCustomerStatistic();

        /// <summary>
        /// Reconnect Rmm Backup devices to Rmm Backup account.
        /// </summary>
        /// <param name="deviceI3Ds">The requested devices</param>
        Task<Result> ReconnectRmmBackupDeviceToRmmBackupAccount(List<int> deviceI3Ds);

        /// <summary>
        /// Create comet account for a company.
        /// </summary>
        Task<Result> CreateCometCompanyAccount(CreateCometAccountRequest request);

        /// <summary>
        /// Get the Otp of the comet user account.
        /// </summary>
        Task<Result<string>> GetCometUserAccountOtp(int cometClientI3D);

        /// <summary>
        /// Creates or updates a comet user account secret key.
        /// </summary>
        /// <param name="secretKeyInformation">Informationen About the Secret key</param>
        Task<Result> SaveOrUpdateCometBackupUserAccountSecretKey(CometBackupUserAccountSecretKeyDTO secretKeyInformation);
    }
}
