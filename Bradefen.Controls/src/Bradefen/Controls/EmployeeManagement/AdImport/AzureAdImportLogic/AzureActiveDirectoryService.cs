/*
 * Collects every user from a paged directory user listing into one list. The constructor only
 * stores the application id, key and tenant id, and each fetch builds a new B2CGraphClient from
 * them. Each page is deserialized into AzureActiveDirectoryUsersRootJsonObject and its Value
 * entries are appended. Paging goes on while a page carries a next link, whose skip-token part
 * becomes the argument for the next GetAllUsers call. Any exception during fetching or parsing
 * makes the method return null, not the users gathered so far.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bradefen.Controls.EmployeeManagement.AdImport.AzureAdImportLogic
{
    public class AzureActiveDirectoryService
    {
        private readonly string _applicationId;

        private readonly string _applicationKey;

        private readonly string _tenantId;

        public AzureActiveDirectoryService(string applicationId, string applicationKey, string tenantId)
        {
            _applicationId = applicationId;
            _applicationKey = applicationKey;
            _tenantId = tenantId;
        }

        public async Task<List<AzureActiveDirectoryUsersJson>> FetchAzureActiveDirectoryData()
        {
            B2CGraphClient graphClient = GetAutheticatedGraphClient();
            JsonSerializerSettings jsonSettings = GetJsonSettings();
            List<AzureActiveDirectoryUsersJson> userList = new List<AzureActiveDirectoryUsersJson>();
            try
            {
                // The first request uses an empty token, and the loop ends once a page has no next
                // link, which resets the token to empty.
                string nextPageToken = "";
                AzureActiveDirectoryUsersRootJsonObject azureAdRootObject;
                do
                {
                    string serializedObject = await graphClient.GetAllUsers(nextPageToken);
                    azureAdRootObject = JsonConvert.DeserializeObject<AzureActiveDirectoryUsersRootJsonObject>(serializedObject, jsonSettings);
                    userList.AddRange(azureAdRootObject.Value);

                    if (string.IsNullOrWhiteSpace(azureAdRootObject.NextPageLink))
                        nextPageToken = "";
                    else
                    {
                        string nextPageLink = azureAdRootObject.NextPageLink;
                        // The token keeps the "$skiptoken=" prefix and everything after it. For
                        // example, a link ending in "&$skiptoken=X1" yields "$skiptoken=X1".
                        int startIndex = nextPageLink.IndexOf("$skiptoken=");
                        nextPageToken = nextPageLink.Substring(startIndex, nextPageLink.Length - startIndex);
                    }
                } while (!string.IsNullOrEmpty(nextPageToken));

                return userList;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// JSON members with no matching property are skipped instead of raising errors, and
        /// $-prefixed metadata properties get no special handling.
        /// </summary>
        private JsonSerializerSettings GetJsonSettings()
        {
            return new JsonSerializerSettings
            {
                MissingMemberHandling = MissingMemberHandling.Ignore,
                MetadataPropertyHandling = MetadataPropertyHandling.Ignore
            };
        }

        private B2CGraphClient GetAutheticatedGraphClient()
        {
            return new B2CGraphClient(_applicationId, _applicationKey, _tenantId);
        }
    }
}
