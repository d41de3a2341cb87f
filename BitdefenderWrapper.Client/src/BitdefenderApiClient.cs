/*
 * Implements a JSON-RPC 2.0 client for the GravityZone API, exposed through several interfaces
 * grouped by area. Each public method chooses an endpoint enum value and a method name, then
 * passes its parameters to SendRequest. SendRequest lowercases the endpoint into a relative path
 * and wraps the call in an ApiRequest. ExecuteRequest serializes that envelope with JsonSettings
 * and POSTs it through the shared HttpClient. A 429 or any other non-success status becomes an
 * exception; otherwise the body is deserialized into the requested response type with the same
 * settings. Convenience overloads build the parameter object from loose arguments and then follow
 * the same path.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Bitdefender.Net.Contracts.Enums;
using Bitdefender.Net.Contracts.Params;
using Bitdefender.Net.Contracts.Params.Accounts;
using Bitdefender.Net.Contracts.Params.Companies;
using Bitdefender.Net.Contracts.Params.Incidents;
using Bitdefender.Net.Contracts.Params.Licensing;
using Bitdefender.Net.Contracts.Params.Network;
using Bitdefender.Net.Contracts.Params.Reports;
using Bitdefender.Net.Contracts.Responses;
using Bitdefender.Net.Contracts.Responses.Models;
using Bitdefender.Net.Contracts.Models.Incidents;
using Bitdefender.Net.Contracts.Models.Licensing;
using Bitdefender.Net.Contracts.Models.Packages;
using Bitdefender.Net.Contracts.Models.Reports;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Bitdefender.Net.Contracts.Results;
using BitdefenderWrapper.Client.Data;

namespace BitdefenderWrapper.Client
{
    public partial class BitdefenderApiClient : IBitdefenderAccountsApi, IBitdefenderCompanyApi, IBitdefenderGeneralApi, IBitdefenderIncidentsApi
        , IBitdefenderLicensingApi, IBitdefenderNetworkApi
        , IBitdefenderPackagesApi, IBitdefenderPushApi, IBitdefenderQuarantineApi
        , IBitdefenderReportsApi
    {
        /// <summary>
        /// Used by every request. The paths passed to PostAsync are relative, so this client needs
        /// a BaseAddress or each call fails.
        /// </summary>
        private readonly HttpClient _client;

        /// <summary>
        /// The constructor is internal, so callers outside this assembly cannot build the client
        /// directly and get a builder from CreateClient instead. The client passed in is stored
        /// here and is not disposed by this class.
        /// </summary>
        internal BitdefenderApiClient(HttpClient client)
        {
            _client = client;
        }

        /// <summary>
        /// Each read builds a new settings object, so a caller that changes the returned instance
        /// does not affect later requests. Camel-case names and ignored nulls mean optional
        /// parameters left null are left out of the JSON rather than sent as null. The explicit
        /// JsonProperty names on ApiRequest still take precedence over the resolver.
        /// </summary>
        public static JsonSerializerSettings JsonSettings
        {
            get
            {
                return new JsonSerializerSettings
                {
                    ContractResolver = new CamelCasePropertyNamesContractResolver(),
                    NullValueHandling = NullValueHandling.Ignore,
                    DateFormatHandling = DateFormatHandling.IsoDateFormat,
                    DateTimeZoneHandling = DateTimeZoneHandling.Utc
                };
            }
        }

        /// <summary>
        /// This is the entry point for callers. It returns a builder seeded with the Control Center
        /// URL and API key, not a ready client.
        /// </summary>
        public static IApiClientBuilder CreateClient(string controlCenterApiUrl, string apiKey)
        {
            return new ApiClientBuilder(controlCenterApiUrl, apiKey);
        }

        private async Task<T> SendRequest<T>(GravityZoneApiEndpoint endpoint, string method, object? parameters = null) where T : IBitdefenderResponse
        {
            // The enum name is lowercased to form the path, so GravityZoneApiEndpoint.Accounts
            // becomes "accounts".
            return await SendRequestInternal<T>(endpoint.ToString().ToLower(), method, parameters);
        }

        private async Task<T> SendRequestInternal<T>(string endpoint, string method, object? parameters)
        {
            // Each call gets a new envelope, so each request carries its own generated id.
            var request = new ApiRequest(method, parameters);
            return await ExecuteRequest<T>(endpoint, request);
        }

        private async Task<T> ExecuteRequest<T>(string endpoint, ApiRequest request)
        {
            var jsonRequest = JsonConvert.SerializeObject(request, JsonSettings);
            using var content = new StringContent(jsonRequest);
            // StringContent starts with a text/plain content type that includes a charset.
            // Clearing the headers and setting the type leaves exactly "application/json" for the
            // server.
            content.Headers.Clear();
            content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");

            // Every call is a POST, and the method name travels in the JSON body, not in the URL.
            var response = await _client.PostAsync(endpoint, content);
            if (response.StatusCode == (System.Net.HttpStatusCode)429)
            {
                // The Retry-After header is used only when it gives a delay. If it is absent or
                // given as a date, 1 is reported. For example, "Retry-After: 30" produces a
                // message saying to retry after 30 seconds. No retry happens here, so the caller
                // must wait and call again.
                var retryAfter = response.Headers.RetryAfter?.Delta?.TotalSeconds ?? 1;
                throw new Exception($"Rate limit exceeded. Retry after {retryAfter} seconds.");
            }
            var responseContent = await response.Content.ReadAsStringAsync();

            // The body has been read but is not put in the message. Only the reason phrase, such
            // as "Internal Server Error" for a 500, reaches the caller.
            if (!response.IsSuccessStatusCode)
            {
                throw new Exception($"Request was not successful: {response.ReasonPhrase}");
            }

            // The same settings as the request are used, so camel-case JSON names map onto the
            // response type's properties.
            return JsonConvert.DeserializeObject<T>(responseContent, JsonSettings)!;
        }

        public async Task<BitdefenderCreateResponse> CreateAccount(CreateAccountParams createParams)
        {
            return await SendRequest<BitdefenderCreateResponse>(GravityZoneApiEndpoint.Accounts, "createAccount", createParams);
        }

        public Task<GetAccountsListResponse> GetAccountsList(GetAccountsListParams getParams)
        {
            return SendRequest<GetAccountsListResponse>(GravityZoneApiEndpoint.Accounts, "getAccountsList", getParams);
        }

        public Task<BitdefenderCreateResponse> CreateCompany(CreateCompanyParams create)
        {
            return SendRequest<BitdefenderCreateResponse>(GravityZoneApiEndpoint.Companies, "createCompany", create);
        }

        public Task<BitdefenderBaseResponse> DeleteCompany(CompanyRefParams @params)
        {
            return SendRequest<BitdefenderBaseResponse>(GravityZoneApiEndpoint.Companies, "deleteCompany", @params);
        }

        public Task<BitdefenderBaseResponse> UpdateCompanyDetails(UpdateCompanyDetailsParams update)
        {
            return SendRequest<BitdefenderBaseResponse>(GravityZoneApiEndpoint.Companies, "updateCompanyDetails", update);
        }

        public Task<BitdefenderBaseResponse> SuspendCompany(CompanyActionParams @params)
        {
            return SendRequest<BitdefenderBaseResponse>(GravityZoneApiEndpoint.Companies, "suspendCompany", @params);
        }

        public Task<BitdefenderBaseResponse> ActivateCompany(CompanyActionParams @params)
        {
            return SendRequest<BitdefenderBaseResponse>(GravityZoneApiEndpoint.Companies, "activateCompany", @params);
        }

        public Task<CompanyDetailsResponse> GetCompanyDetails(CompanyRefParams @params)
        {
            return SendRequest<CompanyDetailsResponse>(GravityZoneApiEndpoint.Companies, "getCompanyDetails", @params);
        }

        public Task<ApiKeyDetailsResponse> GetApiKeyDetails()
        {
            // Passing null leaves Parameters null, and because nulls are ignored the "params"
            // member is left out of the request entirely.
            return SendRequest<ApiKeyDetailsResponse>(GravityZoneApiEndpoint.General, "getApiKeyDetails", null);
        }

        public Task<BitdefenderResponse> GenerateEmailVerificationCode(EmailVerificationParams @params)
        {
            return SendRequest<BitdefenderResponse>(GravityZoneApiEndpoint.General, "generateEmailVerificationCode", @params);
        }

        public Task<BitdefenderResponse> GenerateEmailVerificationCode(string email, EmailVerificationPurpose purpose)
        {
            var @params = new EmailVerificationParams
            {
                Email = email,
                Purpose = purpose
            };
            // Wraps the loose arguments and delegates to the overload above, so both forms send
            // the same request.
            return GenerateEmailVerificationCode(@params);
        }

        public Task<GetBlockListItemsResponse> GetBlockListItems(GetBlockListItemsParams getParams)
        {
            return SendRequest<GetBlockListItemsResponse>(GravityZoneApiEndpoint.Incidents, "getBlockListItems", getParams);
        }

        public Task<BitdefenderResponse<LicenseInformation>> GetLicenseInfo(GetLicenseInfoParams getParams)
        {
            return SendRequest<BitdefenderResponse<LicenseInformation>>(GravityZoneApiEndpoint.Licensing, "getLicenseInfo", getParams);
        }

        public Task<BitdefenderResponse<LicenseInformation>> GetLicenseInfo(string? companyId, bool? returnAllProducts = null)
        {
            var @params = new GetLicenseInfoParams
            {
                CompanyId = companyId,
                ReturnAllProducts = returnAllProducts
            };
            // Builds the same parameter object as the other overload but calls SendRequest
            // directly. Leaving returnAllProducts null drops it from the request.
            return SendRequest<BitdefenderResponse<LicenseInformation>>(GravityZoneApiEndpoint.Licensing, "getLicenseInfo", @params);
        }

        public Task<GetNetworkInventoryItemsResponse> GetNetworkInventoryItems(GetNetworkInventoryItemsParams getParams)
        {
            return SendRequest<GetNetworkInventoryItemsResponse>(GravityZoneApiEndpoint.Network, "getNetworkInventoryItems", getParams);
        }

        public Task<BitdefenderResponse<PagedResult<PackageItem>>> GetPackagesList(string? companyId = null, int? page = null, int? perPage = null)
        {
            var @params = new GetCompanyPagedParams
            {
                CompanyId = companyId,
                Page = page,
                PerPage = perPage
            };
            return SendRequest<BitdefenderResponse<PagedResult<PackageItem>>>(GravityZoneApiEndpoint.Packages, "getPackagesList", @params);
        }

        public Task<BitdefenderInstallationResponse> GetInstallationLinks(string? companyId = null, string? packageName = null, int? ringId = null)
        {
            // An anonymous object is serialized by its property names, so these lowercase names
            // are the names sent to the server. Any argument left null is dropped by JsonSettings.
            var @params = new
            {
                companyId = companyId,
                packageName = packageName,
                ringId = ringId
            };
            return SendRequest<BitdefenderInstallationResponse>(GravityZoneApiEndpoint.Packages, "getInstallationLinks", @params);
        }

        public Task<BitdefenderResponse<PackageDetailsResult>> GetPackageDetails(string packageId)
        {
            var @params = new
            {
                packageId = packageId
            };
            return SendRequest<BitdefenderResponse<PackageDetailsResult>>(GravityZoneApiEndpoint.Packages, "getPackageDetails", @params);
        }

        public async Task<GetQuarantineItemsListResponse> GetQuarantineItemsList(string? companyId = null, string? endpointId = null, int? page = null, int? perPage = null, QuarantineFilters? filters = null)
        {
            // When filters is supplied, it is serialized under the same settings as a nested
            // object in the parameters.
            var @params = new
            {
                companyId = companyId,
                endpointId = endpointId,
                page = page,
                perPage = perPage,
                filters = filters
            };
            return await SendRequest<GetQuarantineItemsListResponse>(GravityZoneApiEndpoint.Quarantine, "getQuarantineItemsList", @params);
        }

        public async Task<GetPagedListResponse<BitdefenderReport>> GetReportsList(GetReportsListParams getParams)
        {
            return await SendRequest<GetPagedListResponse<BitdefenderReport>>(GravityZoneApiEndpoint.Reports, "getReportsList", getParams);
        }

        public async Task<DownloadLinksResponse> GetDownloadLinks(GetDownloadLinksParams getParams)
        {
            return await SendRequest<DownloadLinksResponse>(GravityZoneApiEndpoint.Reports, "getDownloadLinks", getParams);
        }
    }
}
