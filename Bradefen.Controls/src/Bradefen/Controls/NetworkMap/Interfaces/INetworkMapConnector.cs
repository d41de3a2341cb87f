/*
 * Every call is asynchronous and returns a Response or Response<T>. Lookups are keyed by customer,
 * by device, by MAC address details or by filter objects, while map views are saved together and
 * deleted by their own key.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.EmployeeArea;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Sales.DocumentationWizardArea;
using Bradefen.Host.Messages;
using Bradefen.Interfaces.Dalrotia;
using TaldaLia.Bradefen.WebServices.Entities.Dalrotia;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkMap;
using TaldaLia.Bradefen.WebServices.RestRequests.NetworkMap;

namespace Bradefen.Controls.NetworkMap.Interfaces
{
	/// <summary>
	/// Service calls for the network map: SNMP device details, saved map views, employees and Dalrotia
	/// status.
	/// </summary>
	public interface INetworkMapConnector
	{
		Task<Response<AssetManagementSNMPDetailDTO>> GetAssetManagementSnmpDetailsByCustomer(int customerI3D);
		/// <summary>
		/// Unlike the call above, which is keyed by a single customer, this one takes a request
		/// object.
		/// </summary>
		Task<Response<AssetManagementSNMPDetailDTO>> GetAllAssetManagementSNMPDetailByFilter(
			TaldaLia.Bradefen.WebServices.RestRequests.GetAllAssetManagementSNMPDetailByCustomerRequest request);
		/// <summary>
		/// Looks up many devices in one call from a list of MAC address detail entries.
		/// </summary>
		Task<Response<AssetManagementNetworkMapItemDTO>> GetDetailsFromMacAddress(IList<GetDeviceDetailsByMacAddressRequestDeviceDetails> devices);
		Task<Response<NewAssetManagementDeviceForNetworkMapDTO>> GetAllNewAssetManagementDevices(
			NewAssetManagementDeviceForNetworkMapFilter filter);
		Task<Response<NetworkMapViewDTO>> GetNetworkMapViewsByFilter(NetworkMapViewFilter filter);
		/// <summary>
		/// One call covers both creating and updating a view.
		/// </summary>
		Task<Response<NetworkMapViewDTO>> SaveOrUpdateNetworkMapView(NetworkMapViewDTO view);
		Task<Response> DeleteNetworkMapView(int networkMapViewI3D);
		Task<Response<EmployeePreviewDTO>> GetLoggedInUser();
		Task<Response<EmployeeDTO>> GetAllEmployees();
		/// <summary>
		/// Takes a list of customer keys, while the next call takes a list of device keys. Both use
		/// a concrete List&lt;int&gt;.
		/// </summary>
		Task<Response<AssetManagementDalrotiaLicenseInformationDTO>> GetDalrotiaInformation(List<int> customerI3Ds);
		Task<Response<AssetManagementDalrotiaDeviceInformationDTO>> GetDalrotiaInformationForDevices(List<int> deviceI3Ds);
		Task<Response<AssetManagementDalrotiaConfigurationOverviewDTO>> GetDalrotiaConfigurationOverviewsByFilter(
			DalrotiaConfigurationFilter filter);
		Task<Response<ActiveDirectoryLoginDataDTO>> GetDomainUser();
	}
}
