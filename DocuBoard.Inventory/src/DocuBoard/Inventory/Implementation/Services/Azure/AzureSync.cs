using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Azure;
using Bradefen.Data.WebServices.Monitoring;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Inventory.Implementation.Services.Azure
{
   public class AzureSync
    {

        /// <summary>
        /// Will Compare ADUsers With Azure User E-Mail
        /// If Found the Azure Immmutable Id will be populated to
        /// The ADUSer
        /// </summary>
        /// <param name="azureUser"></param>
        /// <param name="adUser"></param>
        /// <returns></returns>
        public Task<IList<AssetManagementADUserDTO>> SyncWithADUser(List<AzureUserActiveDirectoryDTO> azureUser, IList<AssetManagementADUserDTO> adUser)
        {
            // Every Azure user is compared against every directory user; if several share an
            // e-mail address, the last match wins. The match is exact and case-sensitive.
            foreach (var adUserEntry in adUser)
            {
                foreach (var azureUserEntry in azureUser)
                {

                    if (adUserEntry.EmailID == azureUserEntry.Email)
                    {
                        // The directory user objects are changed in place, so the caller's list
                        // already holds the IDs.
                        adUserEntry.ImmutableID = azureUserEntry.ImmutableID;
                    }
                }
            }
            // The work runs synchronously; the Task is already completed when it is returned.
            return Task.FromResult(adUser);
        }
    }
}
