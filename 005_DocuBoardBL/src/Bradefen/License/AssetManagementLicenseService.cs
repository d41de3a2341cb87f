using System.Collections.Generic;
using System.Threading.Tasks;
using DocuBoard.Common.Helper;
using Bradefen.Host.Messages;
using Bradefen.Message.EndPoint;
using Bradefen.Message;
using System.ComponentModel.Composition;
using Bradefen.Interfaces.License;
using System.Runtime.CompilerServices;
using DocuBoard.Contracts.Bradefen.License;

namespace DocuBoard.BL.Bradefen.License
{
    /// <summary>
    /// Thin pass-through to the backend. Each method builds one request message, sends it through
    /// the shared endpoint and returns the reply Result unchanged. Nothing here validates, caches
    /// or retries. Every message type is written with global:: because inside namespace
    /// DocuBoard.BL.Bradefen.License a bare "Bradefen" binds to DocuBoard.BL.Bradefen, not to the root
    /// Bradefen namespace.
    /// </summary>
    public class AssetManagementLicenseService : IAssetManagementLicenseService
    {
        /// <summary>
        /// Saves the whole list in one request. The third type argument matches the DTO type of the
        /// list carried back in the Result.
        /// </summary>
        public async Task<Result<List<TaldaLia.Bradefen.WebServices.Entities.License.AssetManagementLicenseContainerDTO>>>
            SaveOrUpdateAssetManagementLicenseContainer(List<TaldaLia.Bradefen.WebServices.Entities.License.AssetManagementLicenseContainerDTO> data)
        {
            var retval = await BradefenConnectionManager.BradefenEndpoint
                          .SendStandardMessage<global::Bradefen.Messages.License.AssetManagementLicenseContainer.SaveOrUpdate_Request,
                              global::Bradefen.Messages.License.AssetManagementLicenseContainer.SaveOrUpdate_Response,
                              TaldaLia.Bradefen.WebServices.Entities.License.AssetManagementLicenseContainerDTO>(
                              new global::Bradefen.Messages.License.AssetManagementLicenseContainer.SaveOrUpdate_Request()
                              {
                                  // ToArray copies the list, so changes made to data after this
                                  // call do not reach the request. A null list throws here before
                                  // anything is sent. An empty list is still sent as an empty
                                  // array.
                                  Entities = data.ToArray()
                              });

            return retval;
        }

        /// <summary>
        /// Loads the containers matching the filter in a single round trip.
        /// </summary>
        public async Task<Result<List<TaldaLia.Bradefen.WebServices.Entities.License.AssetManagementLicenseContainerDTO>>>
            GetAssetManagementLicenseContainerByFilter(AssetManagementLicenseContainerFilter data)
        {
            var retval = await BradefenConnectionManager.BradefenEndpoint
                          .SendStandardMessage<global::Bradefen.Messages.License.AssetManagementLicenseContainer.Load_Request,
                              global::Bradefen.Messages.License.AssetManagementLicenseContainer.Load_Response,
                              TaldaLia.Bradefen.WebServices.Entities.License.AssetManagementLicenseContainerDTO>(
                              new global::Bradefen.Messages.License.AssetManagementLicenseContainer.Load_Request()
                              {
                                  // The filter object goes into the request as is. It is not
                                  // copied and not checked for null here.
                                  Filter = data
                              });

            return retval;
        }
        
        /// <summary>
        /// Deletes by id. This uses the overload with two type arguments, so the caller gets only
        /// success or failure and no entities.
        /// </summary>
        public async Task<Result> DeleteAssetManagementLicenseContainer(List<int> data)
        {
            var retval = await BradefenConnectionManager.BradefenEndpoint
                          .SendStandardMessage<global::Bradefen.Messages.License.AssetManagementLicenseContainer.Delete_Request,
                              global::Bradefen.Messages.License.AssetManagementLicenseContainer.Delete_Response>(
                              new global::Bradefen.Messages.License.AssetManagementLicenseContainer.Delete_Request()
                              {
                                  // Same rules as the save: a null list throws before sending, an
                                  // empty list is still sent, and duplicate ids are passed on
                                  // unchanged.
                                  Ids = data.ToArray()
                              });

            return retval;
        }

        /// <summary>
        /// The product, software and licence-source methods below follow the same save, load and
        /// delete pattern as the container methods above. Only the message namespace and the DTO
        /// type differ.
        /// </summary>
        public async Task<Result<List<TaldaLia.Bradefen.WebServices.Entities.License.AssetManagementLicenseProductDTO>>>
            SaveOrUpdateAssetManagementLicenseProduct(List<TaldaLia.Bradefen.WebServices.Entities.License.AssetManagementLicenseProductDTO> data)
        {
            var retval = await BradefenConnectionManager.BradefenEndpoint
                          .SendStandardMessage<global::Bradefen.Messages.License.AssetManagementLicenseProduct.SaveOrUpdate_Request,
                              global::Bradefen.Messages.License.AssetManagementLicenseProduct.SaveOrUpdate_Response,
                              TaldaLia.Bradefen.WebServices.Entities.License.AssetManagementLicenseProductDTO>(
                              new global::Bradefen.Messages.License.AssetManagementLicenseProduct.SaveOrUpdate_Request()
                              {
                                  // The copy and null rules from the container save apply to every
                                  // Entities and Ids assignment in this class.
                                  Entities = data.ToArray()
                              });

            return retval;
        }

        public async Task<Result<List<TaldaLia.Bradefen.WebServices.Entities.License.AssetManagementLicenseProductDTO>>>
            GetAssetManagementLicenseProductByFilter(AssetManagementLicenseProductFilter data)
        {
            var retval = await BradefenConnectionManager.BradefenEndpoint
                          .SendStandardMessage<global::Bradefen.Messages.License.AssetManagementLicenseProduct.Load_Request,
                              global::Bradefen.Messages.License.AssetManagementLicenseProduct.Load_Response,
                              TaldaLia.Bradefen.WebServices.Entities.License.AssetManagementLicenseProductDTO>(
                              new global::Bradefen.Messages.License.AssetManagementLicenseProduct.Load_Request()
                              {
                                  Filter = data
                              });

            return retval;
        }
        
        public async Task<Result> DeleteAssetManagementLicenseProduct(List<int> data)
        {
            var retval = await BradefenConnectionManager.BradefenEndpoint
                          .SendStandardMessage<global::Bradefen.Messages.License.AssetManagementLicenseProduct.Delete_Request,
                              global::Bradefen.Messages.License.AssetManagementLicenseProduct.Delete_Response>(
                              new global::Bradefen.Messages.License.AssetManagementLicenseProduct.Delete_Request()
                              {
                                  Ids = data.ToArray()
                              });

            return retval;
        }
        
        public async Task<Result<List<TaldaLia.Bradefen.WebServices.Entities.License.AssetManagementLicenseSoftwareDTO>>>
            SaveOrUpdateAssetManagementLicenseSoftware(List<TaldaLia.Bradefen.WebServices.Entities.License.AssetManagementLicenseSoftwareDTO> data)
        {
            var retval = await BradefenConnectionManager.BradefenEndpoint
                          .SendStandardMessage<global::Bradefen.Messages.License.AssetManagementLicenseSoftware.SaveOrUpdate_Request,
                              global::Bradefen.Messages.License.AssetManagementLicenseSoftware.SaveOrUpdate_Response,
                              TaldaLia.Bradefen.WebServices.Entities.License.AssetManagementLicenseSoftwareDTO>(
                              new global::Bradefen.Messages.License.AssetManagementLicenseSoftware.SaveOrUpdate_Request()
                              {
                                  Entities = data.ToArray()
                              });

            return retval;
        }

        public async Task<Result<List<TaldaLia.Bradefen.WebServices.Entities.License.AssetManagementLicenseSoftwareDTO>>>
            GetAssetManagementLicenseSoftwareByFilter(AssetManagementLicenseSoftwareFilter data)
        {
            var retval = await BradefenConnectionManager.BradefenEndpoint
                          .SendStandardMessage<global::Bradefen.Messages.License.AssetManagementLicenseSoftware.Load_Request,
                              global::Bradefen.Messages.License.AssetManagementLicenseSoftware.Load_Response,
                              TaldaLia.Bradefen.WebServices.Entities.License.AssetManagementLicenseSoftwareDTO>(
                              new global::Bradefen.Messages.License.AssetManagementLicenseSoftware.Load_Request()
                              {
                                  Filter = data
                              });

            return retval;
        }
        
        public async Task<Result> DeleteAssetManagementLicenseSoftware(List<int> data)
        {
            var retval = await BradefenConnectionManager.BradefenEndpoint
                          .SendStandardMessage<global::Bradefen.Messages.License.AssetManagementLicenseSoftware.Delete_Request,
                              global::Bradefen.Messages.License.AssetManagementLicenseSoftware.Delete_Response>(
                              new global::Bradefen.Messages.License.AssetManagementLicenseSoftware.Delete_Request()
                              {
                                  Ids = data.ToArray()
                              });

            return retval;
        }
        
        public async Task<Result<List<TaldaLia.Bradefen.WebServices.Entities.License.AssetManagementLicenseLicenseSourceDTO>>>
            SaveOrUpdateAssetManagementLicenseLicenseSource(List<TaldaLia.Bradefen.WebServices.Entities.License.AssetManagementLicenseLicenseSourceDTO> data)
        {
            var retval = await BradefenConnectionManager.BradefenEndpoint
                          .SendStandardMessage<global::Bradefen.Messages.License.AssetManagementLicenseLicenseSource.SaveOrUpdate_Request,
                              global::Bradefen.Messages.License.AssetManagementLicenseLicenseSource.SaveOrUpdate_Response,
                              TaldaLia.Bradefen.WebServices.Entities.License.AssetManagementLicenseLicenseSourceDTO>(
                              new global::Bradefen.Messages.License.AssetManagementLicenseLicenseSource.SaveOrUpdate_Request()
                              {
                                  Entities = data.ToArray()
                              });

            return retval;
        }

        public async Task<Result<List<TaldaLia.Bradefen.WebServices.Entities.License.AssetManagementLicenseLicenseSourceDTO>>>
            GetAssetManagementLicenseLicenseSourceByFilter(AssetManagementLicenseLicenseSourceFilter data)
        {
            var retval = await BradefenConnectionManager.BradefenEndpoint
                          .SendStandardMessage<global::Bradefen.Messages.License.AssetManagementLicenseLicenseSource.Load_Request,
                              global::Bradefen.Messages.License.AssetManagementLicenseLicenseSource.Load_Response,
                              TaldaLia.Bradefen.WebServices.Entities.License.AssetManagementLicenseLicenseSourceDTO>(
                              new global::Bradefen.Messages.License.AssetManagementLicenseLicenseSource.Load_Request()
                              {
                                  Filter = data
                              });

            return retval;
        }
        
        /// <summary>
        /// This delete takes ids only and sends them to the licence-source message set, so the ids
        /// are read as licence-source records.
        /// </summary>
        public async Task<Result> DeleteAssetManagementLicenseLicenseSource(List<int> data)
        {
            var retval = await BradefenConnectionManager.BradefenEndpoint
                          .SendStandardMessage<global::Bradefen.Messages.License.AssetManagementLicenseLicenseSource.Delete_Request,
                              global::Bradefen.Messages.License.AssetManagementLicenseLicenseSource.Delete_Response>(
                              new global::Bradefen.Messages.License.AssetManagementLicenseLicenseSource.Delete_Request()
                              {
                                  Ids = data.ToArray()
                              });

            return retval;
        }
    }
}
