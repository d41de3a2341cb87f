/*
 * Declares operations on customer sites and the data hung on them: the sites themselves, special
 * devices and their roles, site credentials, special-device configurations and SNMP
 * configurations. Most groups follow a pattern of filter-based get, list or single save, and
 * delete by id or filter. Deletes return a bare Result, except the configuration delete, which
 * returns a list of ints.
 */
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.DocuBoard.Device;
using Bradefen.Interfaces.Monitoring.AssetManagement;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen
{
    public interface ICustomerSiteService
    {
        Task<Result<List<CustomerSiteDTO>>> GetCustomerSites(CustomerSiteFilter filter);

        /// <summary>
        /// Takes and returns a whole list, so several sites are saved in one call.
        /// </summary>
        Task<Result<List<CustomerSiteDTO>>> SaveOrUpdateCustomerSites(List<CustomerSiteDTO> sites);

        Task<Result<List<CustomerSiteSpecialDeviceDTO>>> GetCustomerSiteSpecialDevices(CustomerSiteSpecialDeviceFilter filter);

        /// <summary>
        /// Works on a list of device I3Ds rather than a single device.
        /// </summary>
        Task<Result> RemoveCustomerSiteFromDevice(List<int> deviceI3Ds);

        /// <summary>
        /// All three ids are nullable, so a caller can leave any of them unset; the role is a
        /// required CustomerSiteSpecialDeviceRole value.
        /// </summary>
        Task<Result<CustomerSiteSpecialDeviceDTO>> UpdateCustomerSiteSpecialDevice(int? customerI3D, int? customerSiteI3D, int? deviceI3D, CustomerSiteSpecialDeviceRole role);

        Task<Result<List<AssetManagementCustomerSiteCredentialDTO>>> GetCustomerSiteCredentials(AssetManagementCustomerSiteCredentialFilter filter);

        Task<Result<AssetManagementCustomerSiteCredentialDTO>> SaveCustomerSiteCredential(AssetManagementCustomerSiteCredentialDTO credential);

        Task<Result> DeleteCustomerSiteCredential(int credentialI3D);

        Task<Result<List<CustomerSiteSpecialDeviceConfigurationDTO>>> GetCustomerSiteSpecialDeviceConfigurations(CustomerSiteSpecialDeviceConfigurationFilter filter);

        Task<Result<List<CustomerSiteSpecialDeviceConfigurationDTO>>> SaveOrUpdateCustomerSiteSpecialDeviceConfigurations(List<CustomerSiteSpecialDeviceConfigurationDTO> toSave);
        
        /// <summary>
        /// Unlike the other deletes here, this one returns a List&lt;int&gt; instead of a bare
        /// Result.
        /// </summary>
        Task<Result<List<int>>> DeleteCustomerSiteSpecialDeviceConfigurations(CustomerSiteSpecialDeviceConfigurationFilter filter);

        Task<Result> DeleteCustomerSiteSpecialDeviceSNMPConfigurations(CustomerSiteSpecialDeviceSNMPConfigurationsFilter filter);

        Task<Result<List<CustomerSiteSpecialDeviceSNMPConfigurationsDTO>>> GetCustomerSiteSpecialDeviceSNMPConfigurations(CustomerSiteSpecialDeviceSNMPConfigurationsFilter filter);

        /// <summary>
        /// Mirrors the configuration save above, but for the SNMP configuration DTOs.
        /// </summary>
        Task<Result<List<CustomerSiteSpecialDeviceSNMPConfigurationsDTO>>> SaveOrUpdateCustomerSiteSpecialDeviceSNMPConfigurations(
            List<CustomerSiteSpecialDeviceSNMPConfigurationsDTO> toSave);
    }
}
