/*
 * Sets up one HttpClient for the JSON-RPC endpoint, with Basic authentication built from an API
 * key and JSON headers, then hands it to API clients. ValidateState uses that client to fetch the
 * key's details and reduces the reply to an enabled-API count and a creation time. Build returns a
 * client sharing the same HttpClient, so any header changes are seen by every client built here.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using BitdefenderWrapper.Client.Data;

namespace BitdefenderWrapper.Client.Data
{
    public struct APIKeyState
    {
        public int EnabledApis { get; set; }
        public System.DateTime CreatedAt { get; set; }

        /// <summary>
        /// True only when at least one API is enabled, so a reply with no result reads as false.
        /// </summary>
        public static implicit operator bool(APIKeyState state)
        {
            return state.EnabledApis > 0;
        }
    }

    public class ApiClientBuilder : IApiClientBuilder
    {
        private readonly HttpClient _client;

        internal ApiClientBuilder(string controlCenterApiUrl, string apiKey)
        {
            
            // Without the trim, a URL ending in a slash would produce a double slash before v1.0.
            var trimmedEndpoint = controlCenterApiUrl.TrimEnd('/');
            var apiEndpoint = $"{trimmedEndpoint}/v1.0/jsonrpc/";
            _client = new HttpClient();
            _client.BaseAddress = new System.Uri(apiEndpoint);
            // Basic credentials are the key as the user name with an empty password: the Base64 of
            // the key followed by a colon.
            _client.DefaultRequestHeaders.Authorization
                = new AuthenticationHeaderValue(
                    "Basic",
                    System.Convert.ToBase64String(Encoding.ASCII.GetBytes(apiKey + ":"))
                );
            _client.DefaultRequestHeaders.Accept.Clear();
            _client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            _client.DefaultRequestHeaders.TryAddWithoutValidation("Content-Type", "application/json");
        }

        public async Task<APIKeyState> ValidateState() {
            var apiClient = new BitdefenderApiClient(this._client);
            var key = await apiClient.GetApiKeyDetails();
            // A missing result or API list becomes zero APIs and a default date, so an empty reply
            // yields a false state rather than an exception.
            return new APIKeyState() { 
                EnabledApis = key?.Result?.EnabledApis?.Length ?? 0,
                CreatedAt = key?.Result?.CreatedAt ?? default(System.DateTime)
            };
        }

        public BitdefenderApiClient Build()
        {
            return new BitdefenderApiClient(_client);
        }
    }
}
