using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace DocuBoard.BL.AzureActiveDirectory
{
    /// <summary>
    /// Reads the users of an Azure Active Directory tenant through Microsoft Graph, signed in as
    /// an application (client credentials).
    /// </summary>
    public class AzureActiveDirectoryHelper
    {
        private const string GraphUsersUrl = "https://graph.microsoft.com/v1.0/users";

        private readonly string _clientSecret;
        private readonly string _tenant;
        private readonly string _clientId;

        public AzureActiveDirectoryHelper(string clientSecret, string tenant, string clientId)
        {
            _clientSecret = clientSecret;
            _tenant = tenant;
            _clientId = clientId;
        }

        /// <summary>
        /// All users of the tenant, page by page as Graph returns them.
        /// </summary>
        public async Task<List<JObject>> FetchAzureActiveDirectoryData()
        {
            using (var client = new HttpClient())
            {
                var tokenResponse = await client.PostAsync($"https://login.microsoftonline.com/{_tenant}/oauth2/v2.0/token",
                    new FormUrlEncodedContent(new Dictionary<string, string>
                    {
                        ["grant_type"] = "client_credentials",
                        ["client_id"] = _clientId,
                        ["client_secret"] = _clientSecret,
                        ["scope"] = "https://graph.microsoft.com/.default"
                    }));
                tokenResponse.EnsureSuccessStatusCode();
                var token = JObject.Parse(await tokenResponse.Content.ReadAsStringAsync()).Value<string>("access_token");
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);

                var users = new List<JObject>();
                var url = GraphUsersUrl;
                while (url != null)
                {
                    var page = JObject.Parse(await client.GetStringAsync(url));
                    users.AddRange(page["value"]?.OfType<JObject>() ?? Enumerable.Empty<JObject>());
                    url = page.Value<string>("@odata.nextLink");
                }

                return users;
            }
        }
    }
}
