using Newtonsoft.Json.Linq;
using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace Bradefen.Controls.EmployeeManagement.AdImport.AzureAdImportLogic
{
    /// <summary>
    /// Reads users from the Azure AD Graph API of one tenant with the client credentials of an
    /// application.
    /// </summary>
    public class B2CGraphClient
    {
        private const string AadInstance = "https://login.microsoftonline.com/";
        private const string AadGraphResourceId = "https://graph.windows.net/";
        private const string AadGraphVersion = "api-version=1.6";

        private readonly string _clientId;
        private readonly string _clientSecret;
        private readonly string _tenant;

        public B2CGraphClient(string clientId, string clientSecret, string tenant)
        {
            _clientId = clientId;
            _clientSecret = clientSecret;
            _tenant = tenant;
        }

        /// <summary>
        /// One page of users as JSON; the query is empty for the first page or the skip token of
        /// the next one.
        /// </summary>
        public async Task<string> GetAllUsers(string query)
        {
            string url = AadGraphResourceId + _tenant + "/users?" + AadGraphVersion;
            if (!string.IsNullOrEmpty(query))
            {
                url += "&" + query;
            }

            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.Authorization] = "Bearer " + await GetAccessToken();
                return await client.DownloadStringTaskAsync(new Uri(url));
            }
        }

        private async Task<string> GetAccessToken()
        {
            using (var client = new WebClient())
            {
                byte[] response = await client.UploadValuesTaskAsync(new Uri(AadInstance + _tenant + "/oauth2/token"), new NameValueCollection
                {
                    { "grant_type", "client_credentials" },
                    { "client_id", _clientId },
                    { "client_secret", _clientSecret },
                    { "resource", AadGraphResourceId }
                });
                return (string)JObject.Parse(Encoding.UTF8.GetString(response))["access_token"];
            }
        }
    }
}
