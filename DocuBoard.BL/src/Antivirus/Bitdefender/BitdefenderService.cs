using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Bitdefender.Net.Contracts.Models.Companies;
using Bitdefender.Net.Contracts.Models.Packages;
using Bitdefender.Net.Contracts.Params;
using Bitdefender.Net.Contracts.Params.Companies;
using Bitdefender.Net.Contracts.Responses.Models;
using Bitdefender.Net.Contracts.Results;
using BitdefenderWrapper.Client;
using BitdefenderWrapper.Client.Data;
using TaldaLia.Bradefen.WebServices.Connections;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus.Bitdefender;
using TaldaLia.Bradefen.WebServices.RestRequests.Antivirus;
using DocuBoard.BL.Bradefen;
using DocuBoard.Contracts;
using DocuBoard.Contracts.Antivirus.Bitdefender;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using Newtonsoft.Json;

namespace DocuBoard.BL.Antivirus.Bitdefender
{
    /// <summary>
    /// Links companies in the GravityZone cloud console to customers stored in the back end. Cloud
    /// calls go through _client, and stored links go through the Bradefen web service.
    /// </summary>
    public class BitdefenderService : IBitdefenderService
    {
        /// <summary>
        /// Stays null until a config validates. Until then every API property below also returns
        /// null.
        /// </summary>
        private BitdefenderApiClient _client;

        /// <summary>
        /// Fires, when API configuration was validated and client was initialized.
        /// </summary>
        public event EventHandler APIValidated;

        /// <summary>
        /// Is a valid API client configuration present?
        /// </summary>
        public bool IsValidApiConfig => _client != null;

        /// <inheritdoc cref="BitdefenderApiClient.Accounts"/>
        public IBitdefenderAccountsApi Accounts => _client;

        /// <inheritdoc cref="BitdefenderApiClient.Company"/>
        public IBitdefenderCompanyApi Company => _client;

        /// <inheritdoc cref="BitdefenderApiClient.Network"/>
        public IBitdefenderNetworkApi Network => _client;

        /// <inheritdoc cref="BitdefenderApiClient.Licensing"/>
        public IBitdefenderLicensingApi Licensing => _client;

        /// <inheritdoc cref="BitdefenderApiClient.Quarantine"/>
        public IBitdefenderQuarantineApi Quarantine => _client;

        /// <inheritdoc cref="BitdefenderApiClient.General"/>
        public IBitdefenderGeneralApi General => _client;

        /// <inheritdoc cref="BitdefenderApiClient.Packages"/>
        public IBitdefenderPackagesApi Packages => _client;

        

        /// <inheritdoc cref="BitdefenderApiClient.CreateClient(System.Uri,string)"/>
        public async Task<bool> TryValidateAPIConfig(string configUrl, string configApiKey)
        {
            var builder = BitdefenderApiClient.CreateClient(configUrl, configApiKey);
            if (!await builder.ValidateState())
                return false;

            // _client is replaced only after validation succeeds. A failed validation leaves any
            // earlier client active.
            _client = builder.Build();

            // Handlers run after _client is assigned, so during the event IsValidApiConfig and
            // the API properties already reflect the new client.
            APIValidated?.Invoke(this, EventArgs.Empty);

            return true;
        }

        /// <summary>
        /// Returns the current lic. customer details.
        /// </summary>
        /// <returns></returns>
        /// <exception cref="InvalidOperationException"></exception>
        public async Task<CompanyDetails> GetCurrentCompanyDetails()
        {
            if (!IsValidApiConfig)
                throw new InvalidOperationException(@"No valid API config present");

            // This throws only for a missing client. API-level errors are handled by the null
            // return below.
            var response = await Company.GetCompanyDetails(DefaultObject<CompanyRefParams>.Get);

            // An API error yields null instead of an exception, so callers must handle null.
            return response.Error == null ? response.Result : null;
        }

        /// <summary>
        /// Returns the current lic. partner details.
        /// </summary>
        /// <returns></returns>
        public async Task<BitdefenderCompanyDTO> GetCurrentPartner()
        {
            var request = new BitdefenderCompanyFilter().ToRequest();

            //load
            var response = await Run<BitdefenderCompanyDTO>(
                s => s.GetBitdefenderCompany(request));
            return response;
        }

        /// <summary>
        /// Save the current partner details.
        /// </summary>
        public async Task<BitdefenderCompanyDTO> RegisterCurrentPartner(CreateCompanyParams companyParams)
        {
            var serializedParams = SerializeBitdefenderParams(companyParams);

            //create
            var request = new SaveOrUpdateBitdefenderCompanyRequest()
            {
                IsPartnerRegistration = true,
                CreateParams = serializedParams
            }.ToRequest();

            var createdEntity = await Run<BitdefenderCompanyDTO>(
                s => s.SaveOrUpdateBitdefenderCompany(request));

            return createdEntity;
        }

        /// <summary>
        /// Updates local current partner customer information and validates the API configuration.
        /// </summary>
        /// <param name="configUrl"></param>
        /// <param name="configApiKey"></param>
        /// <returns></returns>
        public async Task UpdateCurrentPartner(string configUrl, string configApiKey)
        {
            // The config is validated before it is saved, so one that fails validation is not
            // stored and the earlier client stays in use.
            if (!await TryValidateAPIConfig(configUrl, configApiKey))
                throw new InvalidOperationException(@"No valid API config present");

            // The partner record is the one returned for an empty filter. Its CompanyId keeps the
            // update on that same record instead of creating a new one.
            var bitdefenderApiClient = await GetCurrentPartner();

            //update
            var request = new SaveOrUpdateBitdefenderCompanyRequest
            {
                IsPartnerRegistration = true,
                CompanyId = bitdefenderApiClient.CompanyId,
                APIEndPoint = configUrl,
                APISecret = configApiKey
            }.ToRequest();

            await Run<BitdefenderCompanyDTO>(
                s => s.SaveOrUpdateBitdefenderCompany(request));
        }



        /// <summary>
        /// Returns all hosted bitdefender customers from DB
        /// </summary>
        /// <returns></returns>
        public async Task<List<BitdefenderCompanyDTO>> GetCustomers(BitdefenderCompanyFilter filter = null)
        {
            // A null filter is replaced by an empty one, which requests every stored customer.
            var request = (filter ?? new BitdefenderCompanyFilter()).ToRequest();

            //load
            return await RunList<BitdefenderCompanyDTO>(s => s.GetBitdefenderCompanys(request));
        }

        /// <summary>
        /// Returns a customer by id
        /// </summary>
        /// <param name="customerI3D"></param>
        /// <returns></returns>
        public async Task<BitdefenderCompanyDTO> GetCustomer(int customerI3D)
        {
            var request = new BitdefenderCompanyFilter()
            {
                CustomerI3D = customerI3D
            }.ToRequest();

            //load
            return await Run<BitdefenderCompanyDTO>(s => s.GetBitdefenderCompany(request));
        }

        /// <summary>
        /// Registers a bradefen customer to the specified partner id and stores the id locally.
        /// </summary>
        /// <param name="customerI3D"></param>
        /// <param name="companyParams"></param>
        /// <returns></returns>
        public async Task<BitdefenderCompanyDTO> RegisterCustomerForPartner(int customerI3D, CreateCompanyParams companyParams)
        {
            var serializedParams = SerializeBitdefenderParams(companyParams);

            //create
            var request = new SaveOrUpdateBitdefenderCompanyRequest()
            {
                IsPartnerRegistration = false,
                CustomerI3D = customerI3D,
                CreateParams = serializedParams
            }.ToRequest();

            var createdEntity = await Run<BitdefenderCompanyDTO>(
                s => s.SaveOrUpdateBitdefenderCompany(request));

            return createdEntity;
        }

        /// <summary>
        /// Requests and saves a new customer managed by gravityzone
        /// </summary>
        /// <param name="companyId"></param>
        /// <param name="rsCustomerI3D"></param>
        /// <param name="packageName"></param>
        /// <param name="packageId"></param>
        /// <returns></returns>
        public async Task<BitdefenderCompanyDTO> RegisterCustomerFromGravityZone(string companyId, int rsCustomerI3D, string packageName, string packageId)
        {
            var currentPartner = await GetCurrentPartner();
            // The customer gets the partner's API host and secret copied onto its record.
            // IsPartnerRegistration is left at its default.
            var request = new SaveOrUpdateBitdefenderCompanyRequest()
            {
                CompanyId = companyId,
                CustomerI3D = rsCustomerI3D,
                APIEndPoint = currentPartner.APIHost,
                APISecret = currentPartner.APISecret,
                PackageName = packageName,
                PackageId = packageId
            }.ToRequest();

            var createdCustomer = await Run<BitdefenderCompanyDTO>(
                s => s.SaveCustomerFromGravityZone(request));

            return createdCustomer;
        }

        private static string SerializeBitdefenderParams<T>(T value)
        {
            // Passing typeof(T) serializes by the declared type, and the client's JsonSettings
            // give the stored params the same JSON shape the API client uses.
            string serializedParams = JsonConvert.SerializeObject(value, typeof(T), BitdefenderApiClient.JsonSettings);
            return serializedParams;
        }

        /// <summary>
        /// Uses Bitdefender Cloud API
        /// </summary>
        /// <param name="params"></param>
        /// <returns></returns>
        public async Task CreateNewLicensedCustomer(CreateCompanyParams @params)
        {
            if (!IsValidApiConfig)
                throw new InvalidOperationException(@"No valid API config present");

            // An API error becomes an exception carrying the API message. Nothing is stored in the
            // back end here.
            var response = await Company.CreateCompany(@params);
            if (response.Error != null)
                throw new Exception("Customer Creation Error. Response: " + response.Error.Message);
        }

        /// <summary>
        /// Delete a bitdefender customer fron cloud and APP DB,but the customer is not deleted from bradefen and RS Agent tables!!
        /// The main use of this function is to make the link between RS and bradefen tables, the customer from portal is not the same as the this API!!
        /// </summary>
        /// <param name="params"></param>
        /// <returns></returns>
        public async Task<bool> DeleteLicensedCustomer(CompanyRefParams @params)
        {
            if (!IsValidApiConfig)
                throw new InvalidOperationException(@"No valid API config present");

            var response = await Company.DeleteCompany(@params);
            // The cloud company is deleted first, and its stored reference is removed only when
            // that succeeds. If the web service call then fails, this returns false although the
            // cloud company is already gone.
            if (response.Error == null)
            {
                //delete the refrence the APP DB also
                var request = new BitdefenderCompanyDTO()
                {
                    CompanyId = @params.CompanyId
                }.ToRequest();

                bool result = await Run(s => s.DeleteBitdefenderCompany(request));
                return result;
            }

            throw new Exception(@"Customer Deletion Error. Response: " + response.Error.Message);
        }

        /// <summary>
        /// Deletes customer reference in app db but not in bitdefender portal, because the customer api here is different from portal api!!
        /// The main use of this function is to make the link between RS and bradefen tables, the customer from portal is not the same as the this API!!
        /// </summary>
        /// <param name="params"></param>
        /// <returns></returns>
        public async Task<bool> DeleteBitdefenderCustomerFromDbOnly(CompanyRefParams @params)
        {
            if (!IsValidApiConfig)
                throw new InvalidOperationException(@"No valid API config present");

            //delete the refrence the APP DB also
            var request = new BitdefenderCompanyDTO()
            {
                CompanyId = @params.CompanyId
            }.ToRequest();

            // Only the stored reference is removed. No cloud call is made, even though a valid
            // config is still required.
            bool result = await Run(s => s.DeleteBitdefenderCompany(request));
            return result;

         }

        /// <summary>
        /// Gets a assigned installation package for a customer.
        /// </summary>
        /// <param name="customerI3D">The customer i3d or null to use current context i3d.</param>
        /// <returns></returns>
        public async Task<BitdefenderInstallPackageDTO> GetInstallationPackage(int? customerI3D = null)
        {
            var request = new BitdefenderInstallationFilter()
            {
                CustomerI3D = customerI3D
            }.ToRequest();

            return await Run<BitdefenderInstallPackageDTO>(s => s.GetBitdefenderInstallationPackage(request));
        }

        /// <summary>
        /// Download installation packages from Bitdefender API(this table don't have I3d so the link is made with companyId in gravity zone)
        /// </summary>
        /// <returns></returns>
        public async Task<List<PackageItem>> GetInstallationPackagesFromBitdefender(string companyId)
        {
            var response = await _client.GetPackagesList(companyId);
            if (response.Error != null || response.Result == null)
                throw new Exception(@"Failed to download package list from bitdefender: " + (response.Error?.Message ?? @"-unknown-"));

            // The items are copied into a new list, so callers can change it without touching the
            // response.
            return response.Result.Items.ToList();
        }

        /// <summary>
        /// Download installation links from Bitdefender API(this table don't have I3d so the link is made with companyId in gravity zone)
        /// </summary>
        /// <returns></returns>
        public async Task<BitdefenderInstallationResponse> GetInstallationLinksFromBitdefender(string companyId)
        {
            var response = await _client.GetInstallationLinks(companyId);
            if (response.Error != null || response.Result == null)
                throw new Exception(@"Failed to request intallations links from bitdefender: " + (response.Error?.Message ?? @"-unknown-"));

            // The whole response is returned, not just Result. Result is non-null at this point.
            return response;
        }

        #region Private Members        

        private static async Task<List<TResponse>> RunList<TResponse>(
            Expression<Func<IBradefenRestService, Task<global::Bradefen.Host.Messages.Response<TResponse>>>> func)
        {
            var response = await Run_Internal(func);
            return response.ThrowIfError();
        }

        /// <summary>
        /// This overload calls the web service directly, not through Run_Internal, so transport
        /// exceptions propagate without the wrapping message. It returns true only for
        /// StatusCode.Ok.
        /// </summary>
        private static async Task<bool> Run(
            Expression<Func<IBradefenRestService, Task<global::Bradefen.Host.Messages.Response>>> func)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(func);
            return response.Status == global::Bradefen.Host.Messages.StatusCode.Ok;
        }

        private static async Task<TResponse> Run<TResponse>(
            Expression<Func<IBradefenRestService, Task<global::Bradefen.Host.Messages.Response<TResponse>>>> func)
        {
            var response = await Run_Internal(func);
            return response.SingleThrowIfError();
        }

        /// <summary>
        /// Any exception from the web service call is rethrown with a prefixed message, and the
        /// original is kept as the inner exception.
        /// </summary>
        private static async Task<global::Bradefen.Host.Messages.Response<TResponse>> Run_Internal<TResponse>(
            Expression<Func<IBradefenRestService, Task<global::Bradefen.Host.Messages.Response<TResponse>>>> func)
        {
            try
            {
                return await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(func);
            }
            catch (Exception e)
            {
                throw new Exception("Error while trying to call webservice operation: " + e.Message, e);
            }
        }
        #endregion
    }
}
