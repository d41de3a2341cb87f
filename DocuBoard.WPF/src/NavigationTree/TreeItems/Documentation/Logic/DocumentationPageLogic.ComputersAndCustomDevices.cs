/*
 * Builds the item lists that documentation pages display for a customer, each returned as a Result
 * holding a List<object>. The Windows, Mac and Linux methods each pass a device-class predicate to
 * GetDevices. The comment method runs two service calls in a row: it loads device comments, then
 * the devices they refer to. The custom-device method also runs two calls: it loads categories,
 * then inventories in those categories. In both, the first error result is returned with its
 * message, and the later call is skipped.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Data.WebServices.Monitoring.Inventories;
using Bradefen.Interfaces;
using Bradefen.Interfaces.BL;
using Bradefen.Interfaces.Monitoring.Inventories;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Models;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic
{
	public sealed partial class DocumentationPageLogic
	{
		private async Task<Result<List<object>>> GetWinComputers(int customerI3D)
		{
			// A device is kept when its class is either Windows workstation or Windows server, so
			// this list joins the two lists built below.
			return await GetDevices(customerI3D, (AssetManagementDeviceDTO device) => device.DeviceClass == DeviceClassIds.WindowsWorkstation() || device.DeviceClass == DeviceClassIds.WindowsServer());
		}

		private async Task<Result<List<object>>> GetWinWorkstations(int customerI3D)
		{
			return await GetDevices(customerI3D, (AssetManagementDeviceDTO device) => device.DeviceClass == DeviceClassIds.WindowsWorkstation());
		}

		private async Task<Result<List<object>>> GetWinServers(int customerI3D)
		{
			return await GetDevices(customerI3D, (AssetManagementDeviceDTO device) => device.DeviceClass == DeviceClassIds.WindowsServer());
		}

		private async Task<Result<List<object>>> GetMacWorkstations(int customerI3D)
		{
			return await GetDevices(customerI3D, (AssetManagementDeviceDTO device) => device.DeviceClass == DeviceClassIds.MacWorkstation());
		}

		private async Task<Result<List<object>>> GetLinuxWorkstations(int customerI3D)
		{
			return await GetDevices(customerI3D, (AssetManagementDeviceDTO device) => device.DeviceClass == DeviceClassIds.LinuxWorkstation());
		}

		private async Task<Result<List<object>>> GetWindowsDeviceComments(int customerI3D)
		{
			// The AssetManagementDevice object kind limits the query to comments attached to devices, because
			// ObjectI3D is then looked up as a device I3D.
			var commentResult = await IoC.Get<IAssetManagementServerService>().GetAssetManagementCommentByFilter(new AssetManagementCommentFilter()
			{
				CustomerI3D = customerI3D,
				ObjectKind = (int)BradefenObjectKindNumeric.AssetManagementDevice
			});

			// On error the device lookup never runs, and the comment service's message is passed
			// on unchanged.
			if (commentResult.IsError)
				return Result<List<object>>.AsError(commentResult.Message);

			var deviceResult = await IoC.Get<IAssetManagementServerService>().GetAssetManagementDeviceByFilter(new AssetManagementDeviceFilter()
			{
				CustomerI3D = customerI3D,
				DeviceI3Ds = commentResult.Data.Result.Select(x => x.ObjectI3D).Distinct().ToList()
			});

			if (deviceResult.IsError)
				return Result<List<object>>.AsError(deviceResult.Message);

			// Each comment yields exactly one model, in comment order. When no returned device has
			// a matching I3D, the localized unknown-device name is used instead of dropping the
			// comment.
			var items = commentResult.Data.Result.Select(x => new AssetManagementCommentModel(x, deviceResult.Data.Result.FirstOrDefault(y => y.I3D == x.ObjectI3D)?.ShortName ?? LocalizedStrings.DocumentationPageLogic_GetWindowsDeviceComments_UnbekanntesGerät)).Cast<object>().ToList();

			return Result<List<object>>.AsSuccess(items);
		}

		private async Task<Result<List<object>>> GetCustomDevices(int customerI3D)
		{
			// No filter values are set here, so the customer restriction comes only from the
			// inventory query.
			var customDeviceResult = await IoC.Get<IAssetManagementCustomDeviceService>().GetCustomDeviceCategories(new CustomDeviceCategoryFilter());

			if (customDeviceResult.IsError)
				return Result<List<object>>.AsError(customDeviceResult.Message);

			var customInventoryResult = await IoC.Get<IAssetManagementCustomInventoryService>().GetCustomInventoriesByFilter(new AssetManagementCustomInventoryFilter()
			{
				CustomerI3D = customerI3D,
				CategoryI3Ds = customDeviceResult.Data.Select(x => x.I3D).ToList()
			});

			if (customInventoryResult.IsError)
				return Result<List<object>>.AsError(customInventoryResult.Message);

			// Each inventory becomes an expando object, so callers receive property bags typed
			// only as object.
			var items = customInventoryResult.Data.Select(customInventory => customInventory.ToExpandoObject()).ToList();

			return Result<List<object>>.AsSuccess(items.Cast<object>().ToList());
		}
	}
}
