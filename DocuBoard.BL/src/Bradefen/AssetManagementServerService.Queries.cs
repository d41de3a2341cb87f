/*
 * Runs read-only queries for asset management, click counter, contact department, design settings
 * and customer site device data against the remote Bradefen REST service. Each method builds a
 * BradefenRequest carrying TicketManager.Ticket and passes a lambda that picks one
 * IBradefenRestService operation to CallAsync on the shared ConnectionGenericRestfulService
 * singleton. It then awaits the typed Response. Most methods convert that response with ToResult,
 * which yields Result<List<T>>, or with ToSingleResult, which yields Result<T>. Three methods
 * instead hand back raw data from response.Result. The methods keep no state of their own, so they
 * can be called in any order.
 */
using TaldaLia.Bradefen.WebServices;
using TaldaLia.Bradefen.WebServices.Connections.Serializer;
using TaldaLia.Bradefen.WebServices.Entities.ClickCounter;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.CustomerSiteDeviceOverview;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.CustomSettings;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Device;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.MemoryArray;
using Bradefen.BusinessLogic.CustomerArea;
using Bradefen.Data.WebServices.CustomerArea;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Host.Messages;
using Bradefen.Host.RestRequests;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common.Extensions;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BradefenRequest = Bradefen.Host.Messages.Request;

namespace DocuBoard.BL.Bradefen
{
	public partial class AssetManagementServerService : IAssetManagementServerService
	{
		/// <summary>
		/// Takes no filter, so the request carries only the ticket. The whole application list
		/// comes back wrapped by ToResult.
		/// </summary>
		public async Task<Result<List<AssetManagementApplicationDTO>>> GetApplicationsListAsync()
		{
			// The ticket is read inside the lambda, so the request uses whatever value
			// TicketManager holds when CallAsync invokes it, not when this method was entered.
			Response<AssetManagementApplicationDTO> response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<AssetManagementApplicationDTO>>((TaldaLia.Bradefen.WebServices.Connections.IBradefenRestService i) => i.GetAssetManagementApplicationList(new BradefenRequest
			{
				Ticket = TicketManager.Ticket
			}), null);
			// ToResult turns the response into Result<List<T>>, as the return type shows. Other
			// list queries below follow the same pattern.
			return response.ToResult<AssetManagementApplicationDTO>();
		}

		/// <summary>
		/// The filter object is passed unchanged as the second argument of the remote operation and
		/// is not inspected or validated here.
		/// </summary>
		public async Task<Result<AssetManagementCommentResponseDTO>> GetCommentAsync(AssetManagementCommentFilter assetManagementCommentFilter)
		{
			Response<AssetManagementCommentResponseDTO> response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<AssetManagementCommentResponseDTO>>((TaldaLia.Bradefen.WebServices.Connections.IBradefenRestService i) => i.GetAssetManagementComment(new BradefenRequest
			{
				Ticket = TicketManager.Ticket
			}, assetManagementCommentFilter), null);
			// ToSingleResult yields Result<T> rather than a list, so callers get one comment
			// response object.
			return response.ToSingleResult<AssetManagementCommentResponseDTO>();
		}

		/// <summary>
		/// Passes the filter through unchanged and returns a single device response through
		/// ToSingleResult.
		/// </summary>
		public async Task<Result<AssetManagementDeviceResponseDTO>> GetDeviceAsync(AssetManagementDeviceFilter filter)
		{
			Response<AssetManagementDeviceResponseDTO> response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<AssetManagementDeviceResponseDTO>>((TaldaLia.Bradefen.WebServices.Connections.IBradefenRestService i) => i.GetAssetManagementDevice(new BradefenRequest
			{
				Ticket = TicketManager.Ticket
			}, filter), null);
			return response.ToSingleResult<AssetManagementDeviceResponseDTO>();
		}

		/// <summary>
		/// Forwards the request object as-is to the GetAssetManagementDeviceByZenviRixIdentifier
		/// operation. The method's own name uses a different identifier label from the remote
		/// operation it calls.
		/// </summary>
		public async Task<Result<AssetManagementDeviceDTO>> GetDeviceByDocuBoardIdentifierAsync(GetAssetManagementDeviceByIdentifierRequest request)
		{
			Response<AssetManagementDeviceDTO> response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<AssetManagementDeviceDTO>>((TaldaLia.Bradefen.WebServices.Connections.IBradefenRestService i) => i.GetAssetManagementDeviceByZenviRixIdentifier(new BradefenRequest
			{
				Ticket = TicketManager.Ticket
			}, request), null);
			return response.ToSingleResult<AssetManagementDeviceDTO>();
		}

		/// <summary>
		/// The id goes to the remote operation unchanged. Range checks, such as rejecting zero or
		/// negative ids, happen nowhere in this method.
		/// </summary>
		public async Task<Result<AssetManagementDeviceDTO>> GetDeviceByIdAsync(int id)
		{
			Response<AssetManagementDeviceDTO> response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<AssetManagementDeviceDTO>>((TaldaLia.Bradefen.WebServices.Connections.IBradefenRestService i) => i.GetAssetManagementDeviceById(new BradefenRequest
			{
				Ticket = TicketManager.Ticket
			}, id), null);
			return response.ToSingleResult<AssetManagementDeviceDTO>();
		}

		/// <summary>
		/// Returns the short device list for the filter. ToResult supplies the
		/// Result&lt;List&lt;...&gt;&gt; wrapper.
		/// </summary>
		public async Task<Result<List<AssetManagementDeviceShortDTO>>> GetAssetManagementDeviceListAsync(AssetManagementDeviceShortFilter filter)
		{
			Response<AssetManagementDeviceShortDTO> response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<AssetManagementDeviceShortDTO>>((TaldaLia.Bradefen.WebServices.Connections.IBradefenRestService i) => i.GetAssetManagementDeviceList(new BradefenRequest
			{
				Ticket = TicketManager.Ticket
			}, filter), null);
			return response.ToResult<AssetManagementDeviceShortDTO>();
		}

		/// <summary>
		/// Although named for tree information, the method calls the remote
		/// GetCustomerSiteDeviceList operation, typed to AssetManagementDeviceTreeInformationDTO.
		/// </summary>
		public async Task<Result<List<AssetManagementDeviceTreeInformationDTO>>> GetAssetManagementDeviceTreeInformationAsync(AssetManagementDeviceTreeInformationFilter filter)
		{
			Response<AssetManagementDeviceTreeInformationDTO> response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<AssetManagementDeviceTreeInformationDTO>>((TaldaLia.Bradefen.WebServices.Connections.IBradefenRestService i) => i.GetCustomerSiteDeviceList(new BradefenRequest
			{
				Ticket = TicketManager.Ticket
			}, filter), null);
			return response.ToResult<AssetManagementDeviceTreeInformationDTO>();
		}

		/// <summary>
		/// Queries devices together with operating system data for the filter, through the
		/// GetAssetManagementDeviceWithOSList operation.
		/// </summary>
		public async Task<Result<List<AssetManagementDeviceWithOsDTO>>> GetAssetManagementDeviceWithOSAsync(AssetManagementDeviceWithOsFilter filter)
		{
			Response<AssetManagementDeviceWithOsDTO> response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<AssetManagementDeviceWithOsDTO>>((TaldaLia.Bradefen.WebServices.Connections.IBradefenRestService i) => i.GetAssetManagementDeviceWithOSList(new BradefenRequest
			{
				Ticket = TicketManager.Ticket
			}, filter), null);
			return response.ToResult<AssetManagementDeviceWithOsDTO>();
		}

		/// <summary>
		/// Returns one overview response object for the filter through ToSingleResult, not a list.
		/// </summary>
		public async Task<Result<AssetManagementDevicesOverviewResponseDTO>> GetDeviceOverviewAsync(AssetManagementDevicesOverviewFilterDTO filter)
		{
			Response<AssetManagementDevicesOverviewResponseDTO> response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<AssetManagementDevicesOverviewResponseDTO>>((TaldaLia.Bradefen.WebServices.Connections.IBradefenRestService i) => i.GetAssetManagementDevicesOverview(new BradefenRequest
			{
				Ticket = TicketManager.Ticket
			}, filter), null);
			return response.ToSingleResult<AssetManagementDevicesOverviewResponseDTO>();
		}

		/// <summary>
		/// Unlike most methods here, the return type is the bare DTO without a Result wrapper.
		/// Callers therefore see no status information, only the object or its default.
		/// </summary>
		public async Task<AssetManagementFolderInformationResponseDTO> GetAssetManagementFolderInformationAsync(AssetManagementFolderInformationFilter filter)
		{
			Response<AssetManagementFolderInformationResponseDTO> response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<AssetManagementFolderInformationResponseDTO>>((TaldaLia.Bradefen.WebServices.Connections.IBradefenRestService i) => i.GetAssetManagementFolderInformation(new BradefenRequest
			{
				Ticket = TicketManager.Ticket
			}, filter), null);
			// FirstOrDefault takes the first element of response.Result. It gives the type's
			// default when that list is empty, so a class DTO comes back as null. If
			// response.Result itself were null, FirstOrDefault would throw instead of returning a
			// default.
			return response.Result.FirstOrDefault();
		}

		/// <summary>
		/// Passes the folder permission filter through unchanged and wraps the single response with
		/// ToSingleResult.
		/// </summary>
		public async Task<Result<AssetManagementFolderPermissionResponseDTO>> GetAssetManagementFolderPermissionAsync(AssetManagementFolderPermissionFilter assetManagementFolderPermissionFilter)
		{
			Response<AssetManagementFolderPermissionResponseDTO> response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<AssetManagementFolderPermissionResponseDTO>>((TaldaLia.Bradefen.WebServices.Connections.IBradefenRestService i) => i.GetAssetManagementFolderPermission(new BradefenRequest
			{
				Ticket = TicketManager.Ticket
			}, assetManagementFolderPermissionFilter), null);
			return response.ToSingleResult<AssetManagementFolderPermissionResponseDTO>();
		}

		/// <summary>
		/// The customerI3D value is forwarded unchanged to GetAssetManagementLogicalDeviceList.
		/// Every logical device in the response is returned as a list.
		/// </summary>
		public async Task<Result<List<AssetManagementLogicalDeviceDTO>>> GetLogicalDevicesByCustomerId(int customerI3D)
		{
			Response<AssetManagementLogicalDeviceDTO> response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<AssetManagementLogicalDeviceDTO>>((TaldaLia.Bradefen.WebServices.Connections.IBradefenRestService i) => i.GetAssetManagementLogicalDeviceList(new BradefenRequest
			{
				Ticket = TicketManager.Ticket
			}, customerI3D), null);
			return response.ToResult<AssetManagementLogicalDeviceDTO>();
		}

		/// <summary>
		/// Returns the mapped drives reported for one device id, wrapped by ToResult.
		/// </summary>
		public async Task<Result<List<AssetManagementMappedDriveDTO>>> GetMappedDriveByDeviceId(int deviceId)
		{
			Response<AssetManagementMappedDriveDTO> response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<AssetManagementMappedDriveDTO>>((TaldaLia.Bradefen.WebServices.Connections.IBradefenRestService i) => i.GetAssetManagementMappedDriveByDeviceId(new BradefenRequest
			{
				Ticket = TicketManager.Ticket
			}, deviceId), null);
			return response.ToResult<AssetManagementMappedDriveDTO>();
		}

		/// <summary>
		/// Forwards the memory array filter and returns all matching entries as a list.
		/// </summary>
		public async Task<Result<List<AssetManagementMemoryArrayDTO>>> GetAssetManagementMemoryArrayAsync(AssetManagementMemoryArrayFilter filter)
		{
			Response<AssetManagementMemoryArrayDTO> response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<AssetManagementMemoryArrayDTO>>((TaldaLia.Bradefen.WebServices.Connections.IBradefenRestService i) => i.GetAssetManagementMemoryArray(new BradefenRequest
			{
				Ticket = TicketManager.Ticket
			}, filter), null);
			return response.ToResult<AssetManagementMemoryArrayDTO>();
		}

		/// <summary>
		/// Fetches the operating system list for a customer id, passed to the remote call
		/// unchanged.
		/// </summary>
		public async Task<Result<List<AssetManagementOSDTO>>> GetAssetManagementOsByCustomerIdAsync(int customerId)
		{
			Response<AssetManagementOSDTO> response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<AssetManagementOSDTO>>((TaldaLia.Bradefen.WebServices.Connections.IBradefenRestService i) => i.GetAssetManagementOSListByCustomerId(new BradefenRequest
			{
				Ticket = TicketManager.Ticket
			}, customerId), null);
			return response.ToResult<AssetManagementOSDTO>();
		}

		/// <summary>
		/// Takes no filter and does no de-duplication of its own. The result is whatever list the
		/// GetAssetManagementServiceListDistinct operation returns.
		/// </summary>
		public async Task<Result<List<AssetManagementServiceNameDTO>>> GetAssetManagementServiceListDistinctAsync()
		{
			Response<AssetManagementServiceNameDTO> response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<AssetManagementServiceNameDTO>>((TaldaLia.Bradefen.WebServices.Connections.IBradefenRestService i) => i.GetAssetManagementServiceListDistinct(new BradefenRequest
			{
				Ticket = TicketManager.Ticket
			}), null);
			return response.ToResult<AssetManagementServiceNameDTO>();
		}

		/// <summary>
		/// Here the response element type is itself List&lt;DeviceClickCounterUnassignedDTO&gt;.
		/// ToSingleResult therefore picks out one element, which is a whole list, and the result is
		/// Result&lt;List&lt;...&gt;&gt;. That matches the signature even though it is not a
		/// ToResult call.
		/// </summary>
		public async Task<Result<List<DeviceClickCounterUnassignedDTO>>> GetClickCounterUnassigned(int printerI3D)
		{
			Response<List<DeviceClickCounterUnassignedDTO>> response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<List<DeviceClickCounterUnassignedDTO>>>((TaldaLia.Bradefen.WebServices.Connections.IBradefenRestService i) => i.GetClickCounterUnassigned(new BradefenRequest
			{
				Ticket = TicketManager.Ticket
			}, printerI3D), null);
			return response.ToSingleResult<List<DeviceClickCounterUnassignedDTO>>();
		}

		/// <summary>
		/// Forwards the department filter and returns the matching departments through ToResult.
		/// </summary>
		public async Task<Result<List<ContactDepartmentDTO>>> GetContactDepartmentListAsync(ContactDepartmentFilter filter)
		{
			Response<ContactDepartmentDTO> response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<ContactDepartmentDTO>>((TaldaLia.Bradefen.WebServices.Connections.IBradefenRestService i) => i.GetContactDepartmentList(new BradefenRequest
			{
				Ticket = TicketManager.Ticket
			}, filter), null);
			return response.ToResult<ContactDepartmentDTO>();
		}

		/// <summary>
		/// Sends only the ticket and returns one settings object wrapped by ToSingleResult.
		/// </summary>
		public async Task<Result<CustomBrimeVanDesignSettingsDTO>> GetCustomBrimeVanDesignSettingsAsync()
		{
			Response<CustomBrimeVanDesignSettingsDTO> response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<CustomBrimeVanDesignSettingsDTO>>((TaldaLia.Bradefen.WebServices.Connections.IBradefenRestService i) => i.GetCustomBrimeVanDesignSettings(new BradefenRequest
			{
				Ticket = TicketManager.Ticket
			}), null);
			return response.ToSingleResult<CustomBrimeVanDesignSettingsDTO>();
		}

		/// <summary>
		/// Returns response.Result directly rather than a Result wrapper. Callers get the raw list
		/// with no status information attached.
		/// </summary>
		public async Task<List<CustomerSiteDeviceOverviewDTO>> GetCustomerSiteDeviceOverviewAsync(CustomerSiteDeviceOverviewFilter filter)
		{
			Response<CustomerSiteDeviceOverviewDTO> response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<CustomerSiteDeviceOverviewDTO>>((TaldaLia.Bradefen.WebServices.Connections.IBradefenRestService i) => i.GetCustomerSiteDeviceOverview(new BradefenRequest
			{
				Ticket = TicketManager.Ticket
			}, filter), null);
			// No null or empty check is made here, so callers receive response.Result exactly as
			// the service response holds it.
			return response.Result;
		}

		/// <summary>
		/// Like the customer site overview query, this returns the raw inventory list from the
		/// response without a Result wrapper.
		/// </summary>
		public async Task<List<AssetManagementInventoryInformationDTO>> GetInventoryInformation(AssetManagementInventoryInformationFilter filter)
		{
			Response<AssetManagementInventoryInformationDTO> response = await DAL.Common.ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<AssetManagementInventoryInformationDTO>>((TaldaLia.Bradefen.WebServices.Connections.IBradefenRestService i) => i.GetInventoryInformation(new BradefenRequest
			{
				Ticket = TicketManager.Ticket
			}, filter), null);
			// The list goes back unchanged, so any filtering or empty-case handling is left to the
			// caller.
			return response.Result;
		}
	}
}
