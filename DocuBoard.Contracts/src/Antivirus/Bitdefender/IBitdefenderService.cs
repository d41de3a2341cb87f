using Bitdefender.Net.Contracts.Models.Companies;
using Bitdefender.Net.Contracts.Models.Packages;
using Bitdefender.Net.Contracts.Params;
using Bitdefender.Net.Contracts.Params.Companies;
using Bitdefender.Net.Contracts.Results;
using BitdefenderWrapper.Client;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus.Bitdefender;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Antivirus.Bitdefender
{
    public interface IBitdefenderService
    {
        /// <summary>
        /// Api of Accounts-Module (https://www.bitdefender.com/business/integrated-reseller-api/?ver=v2#bitdefender-api-accounts)
        /// </summary>
        IBitdefenderAccountsApi Accounts { get; }

        /// <summary>
        /// Api of Company-Module (https://www.bitdefender.com/business/integrated-reseller-api/?ver=v2#bitdefender-api-company)
        /// </summary>
        IBitdefenderCompanyApi Company { get; }

        /// <summary>
        /// Api of Network-Module (https://www.bitdefender.com/business/integrated-reseller-api/?ver=v2#bitdefender-api-network)
        /// </summary>
        IBitdefenderNetworkApi Network { get; }

        /// <summary>
        /// Api of Licensing-Module (https://www.bitdefender.com/business/integrated-reseller-api/?ver=26#licensing-module)
        /// </summary>
        IBitdefenderLicensingApi Licensing { get; }

        /// <summary>
        /// Api of Quarantine-Module (https://www.bitdefender.com/business/integrated-reseller-api/?ver=v2#bitdefender-api-quarantine)
        /// </summary>
        IBitdefenderQuarantineApi Quarantine { get; }

        /// <summary>
        /// Api of General-Module (https://www.bitdefender.com/business/integrated-reseller-api/?ver=v2#bitdefender-api-general)
        /// </summary>
        IBitdefenderGeneralApi General { get; }

        /// <summary>
        /// Get wether the bitdefender api config is valid or not
        /// </summary>
        bool IsValidApiConfig { get; }

        /// <summary>
        /// Event that gets triggered when api validation was successful.
        /// </summary>
        event EventHandler APIValidated;

        /// <summary>
        /// Validates the given config and returns wether it is valid or not
        /// </summary>
        /// <param name="configUrl">Usermade config for the base api url</param>
        /// <param name="configApiKey">Usermade config for the api key</param>
        /// <returns>Task with true=valid/false=invalid </returns>
        Task<bool> TryValidateAPIConfig(string configUrl, string configApiKey);

        /// <summary>
        /// Returns the current Bitdefender-Company
        /// </summary>
        /// <returns>Task with Current Bitdefender-Company</returns>
        Task<BitdefenderCompanyDTO> GetCurrentPartner();

        /// <summary>
        /// Registers the current Bitdefender-Company
        /// </summary>
        /// <param name="companyParams">Object that contains the Bitdefender-Company infos</param>
        /// <returns>Task with the Current Bitdefender-Company</returns>
        Task<BitdefenderCompanyDTO> RegisterCurrentPartner(CreateCompanyParams companyParams);

        /// <summary>
        /// Updates the current Bitdefender-Company
        /// </summary>
        /// <param name="configUrl">configUrl of the new api config</param>
        /// <param name="configApiKey">configApiKey of the new api config</param>
        /// <returns>await task</returns>
        Task UpdateCurrentPartner(string configUrl, string configApiKey);

        /// <summary>
        /// Returns the Bitdefender-Company details of the current GZ company
        /// </summary>
        /// <returns>Task with the Current Bitdefender-Company details</returns>
        Task<CompanyDetails> GetCurrentCompanyDetails();

        /// <summary>
        ///  Returns all Bitdefender-Companies that belong to the current Bitdefender-Partner
        /// </summary>
        /// <param name="filter">Criterias to match the returned Bitdefender-Company</param>
        /// <returns>Task with all Bitdefender-Companies that match the filter</returns>
        Task<List<BitdefenderCompanyDTO>> GetCustomers(BitdefenderCompanyFilter filter= null);

        /// <summary>
        /// Returns the Bitdefender-Company of the customer matching the given customerI3D
        /// </summary>
        /// <param name="customerI3D">The customerI3D of the rs customer that should be returned</param>
        /// <returns>Task with the Bitdefender-Company</returns>
        Task<BitdefenderCompanyDTO> GetCustomer(int customerI3D);

        /// <summary>
        /// Registers a new customer from an already existing rs-customer and returns the result.
        /// </summary>
        /// <param name="customerI3D">CustomerI3D of the rs customer which might have a new license and needs to be registered in bitdefender</param>
        /// <param name="companyParams">Object that contains the Bitdefender-Company infos which should be registered</param>
        /// <returns>Task with the new Bitdefender-Company</returns>
        Task<BitdefenderCompanyDTO> RegisterCustomerForPartner(int customerI3D, CreateCompanyParams companyParams);

        /// <summary>
        /// Registers a new BitdefenderCompany for an existing rs customer. Because the company already exists in gravity zone it is
        /// only registered in the JTL-api
        /// </summary>
        /// <param name="companyId">CompanyId of the bitdefenderCompany in gravity zone</param>
        /// <param name="rsCustomerI3D">CustomerI3D of the rs customer which should be registered</param>
        /// <param name="packageName">package name of the package which is assigned to the company</param>
        /// <param name="packageId">packageId of the package which is assigned to the compamy</param>
        /// <returns>Returns the newly added bitdefender customer</returns>
        Task<BitdefenderCompanyDTO> RegisterCustomerFromGravityZone(string companyId, int rsCustomerI3D, string packageName, string packageId);

        /// <summary>
        /// Creates a new bitdefender customer and writes it into the product database
        /// </summary>
        /// <param name="params">The settings for creating a new bitdefender customer</param>
        /// <returns>Returns the create customer information</returns>
        Task CreateNewLicensedCustomer(CreateCompanyParams @params);

        /// <summary>
        /// Deletes an existing licensed customer from bitdefender and removes it from the product database
        /// </summary>
        /// <param name="params">The settings for deleting a bitdefender customer!</param>
        /// <returns>Returns a result with whether the deletion was successful</returns>
        Task<bool> DeleteLicensedCustomer(CompanyRefParams @params);

        /// <summary>
        /// Deletes an existing bitdefender customer from the product database only (without deleting it in bitdefenders portal)!
        /// </summary>
        /// <param name="params">The settings for deleting a bitdefender customer!</param>
        /// <returns>Returns a result with whether the deletion was successful</returns>
        Task<bool> DeleteBitdefenderCustomerFromDbOnly(CompanyRefParams @params);

        /// <summary>
        /// Returns the Bitdefender-InstallationPackage to the installationpackage of the Custoemr with the given customerI3D
        /// If no customerI3D is given the default installationpackage is returned
        /// If no installationpackages exist in the DB null is returned
        /// If the installationpackageName from the DTO doesnt exist in Bitdefender Null is returned
        /// </summary>
        /// <param name="customerI3D">The customerI3D of the customer</param>
        /// <returns>Task with the installationpackage links of the given customer</returns>
        Task<BitdefenderInstallPackageDTO> GetInstallationPackage(int? customerI3D = null);

        /// <summary>
        /// Gets all available installation packages from a Bitdefender Company
        /// </summary>
        /// <param name="companyId">The companyId of the Bitdefender company</param>
        /// <returns>Returns a list of available installation packages</returns>
        Task<List<PackageItem>> GetInstallationPackagesFromBitdefender(string companyId);

        /// <summary>
        /// Gets installation links from Bitdefender for a company by its id
        /// </summary>
        /// <param name="companyId">The id of the Bitdefender company</param>
        /// <returns>Returns installation links for every installation package for a company</returns>
        Task<BitdefenderInstallationResponse> GetInstallationLinksFromBitdefender(string companyId);
    }
}
