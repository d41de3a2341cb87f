using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using DocuBoard.BL.Localization;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Utilities;
using DocuBoard.Contracts.Display;
using DocuBoard.DataObjects.Entities;
using DocuBoard.Inventory.Common;
using DocuBoard.Logging;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.BL.SNMP;

namespace DocuBoard.BL.Display
{
	/// <summary>
	/// Reads monitor details over WMI from the machine set in the last GetDisplayDetails call.
	/// Target address, credentials and connected scopes are kept in fields until the next
	/// GetDisplayDetails call.
	/// </summary>
	public sealed class DisplayService : IDisplayService
	{
		private const string Cimv2 = "CIMV2";
		private const string Wmi = "WMI";
		/// <summary>
		/// Connected scopes keyed by namespace name alone ("WMI" or "CIMV2"), so each namespace is
		/// connected at most once per GetDisplayDetails call.
		/// </summary>
		private readonly Dictionary<string, ManagementScope> _managementScopes;
		private DomainAdminCredentials _credentials;
		private string _ipAddress;

		public DisplayService()
		{
			_managementScopes = new Dictionary<string, ManagementScope>();
		}

		public async Task<Result<IList<AssetManagementMonitorDTO>>> GetDisplayDetails(DomainAdminCredentials credentials, string ipAddress, CancellationToken token)
		{
			if (credentials == null || string.IsNullOrWhiteSpace(ipAddress))
				return Result<IList<AssetManagementMonitorDTO>>.AsError(DataAccessLayerResource.SelectedEntityNotExists);
			
			// These must be set before any scope is created, because
			// GetOrCreateManagementScopeForWmiNamespaceAsync reads them to build the connection.
			_credentials = credentials;
			_ipAddress = ipAddress;
			_managementScopes.Clear();

			var display = await GetDisplayAsync(token);
			if (display.IsError)
				return Result<IList<AssetManagementMonitorDTO>>.AsError(display);

			return Result<IList<AssetManagementMonitorDTO>>.AsSuccess(display.Data);
		}

		private async Task<Result<AssetManagementMonitorDTO[]>> GetDisplayAsync(CancellationToken token)
		{
			// WmiMonitorID and WmiMonitorBasicDisplayParams live in root\WMI, while the resolution
			// class is in root\CIMV2.
			var wmiResult = await GetOrCreateManagementScopeForWmiNamespaceAsync(Wmi);
			if (wmiResult.IsError)
				return Result<AssetManagementMonitorDTO[]>.AsError(wmiResult);

			var managementObjectSearcher =
					new ManagementObjectSearcherHelper<AssetManagementMonitorDTO>(wmiResult.Data,
						@"SELECT * FROM WmiMonitorID", ConvertMonitor);

			try
			{
				var monitors = managementObjectSearcher.Get(token);

				if (token.IsCancellationRequested)
					return Result<AssetManagementMonitorDTO[]>.AsError(BradefenLocalization.Instance.GetLocalizedString(
					                                                   ShellResource.AssetOperationCanceled,
					                                                   ShellResource.AssetOperationCanceled_Info));

				// Position of the monitor in the WmiMonitorID results. The resolution step uses it
				// to pick the row at the same position.
				int count = 0;
				foreach (var monitor in monitors)
				{
					// Size and resolution are written into the monitor object itself. A failure
					// here leaves those fields unset but does not fail the whole call.
					await GetDisplaySizeAsync(monitor, count, token);
					count++;
				}

				return Result<AssetManagementMonitorDTO[]>.AsSuccess(monitors.ToArray());
			}
			catch (Exception e)
			{
				DocuBoardLogging.DocuBoardBllLogger.Error(nameof(GetDisplayAsync), e);
				return Result<AssetManagementMonitorDTO[]>.FromException(e);
			}
		}

		private AssetManagementMonitorDTO ConvertMonitor(ManagementBaseObject item, CancellationToken token)
		{
			if (token.IsCancellationRequested)
				return null;

			var monitor = new AssetManagementMonitorDTO
			{
				InstanceName = item.TryGetValue<string>("InstanceName").Replace("_0", string.Empty),
				ManufacturerName = UIntToString(item.TryGetValue<ushort[]>("ManufacturerName")),
				ProductCodeID = UIntToString(item.TryGetValue<ushort[]>("ProductCodeID")),
				SerialNumberID = UIntToString(item.TryGetValue<ushort[]>("SerialNumberID")),
				Name = UIntToString(item.TryGetValue<ushort[]>("UserFriendlyName")),
				WeekOfManufacture = item.TryGetValue<int?>("WeekOfManufacture"),
				YearOfManufacture = item.TryGetValue<string>("YearOfManufacture")
			};

			return monitor;
		}

		/// <summary>
		/// Fills the physical size by matching InstanceName, then fetches the resolution only when
		/// a size row was found.
		/// </summary>
		private async Task<Result<AssetManagementMonitorDTO>> GetDisplaySizeAsync(AssetManagementMonitorDTO monitor, int count, CancellationToken token)
		{
			var wmiResult = await GetOrCreateManagementScopeForWmiNamespaceAsync(Wmi);
			if (wmiResult.IsError)
				return Result<AssetManagementMonitorDTO>.AsError(wmiResult);

			// Backslashes are escaped before quotes, so the backslash added in front of a quote is
			// not doubled again. Example: DISPLAY\ABC becomes DISPLAY\\ABC inside the WQL string
			// literal.
			var instanceName = monitor.InstanceName?.Replace(@"\", @"\\").Replace("\"", "\\\"");
			var managementObjectSearcher = new ManagementObjectSearcherHelper<AssetManagementMonitorDTO>(wmiResult.Data, $@"SELECT * FROM WmiMonitorBasicDisplayParams WHERE InstanceName=""{instanceName}_0""", ConvertMonitorSize);

			try
			{
				var monitors = managementObjectSearcher.Get(token);

				if (token.IsCancellationRequested)
					return Result<AssetManagementMonitorDTO>.AsError(BradefenLocalization.Instance.GetLocalizedString(ShellResource.AssetOperationCanceled, ShellResource.AssetOperationCanceled_Info));

				if (monitors != null && monitors.Count > 0)
				{
					// Only the first matching row is used.
					monitor.ScreenHeightInCms = monitors.FirstOrDefault().ScreenHeightInCms;
					monitor.ScreenWidthInCms = monitors.FirstOrDefault().ScreenWidthInCms;

					await GetDisplayResolutionAsync(monitor, count, token);
				}

				return Result<AssetManagementMonitorDTO>.AsSuccess(monitor);
			}
			catch (Exception e)
			{
				DocuBoardLogging.DocuBoardBllLogger.Error(nameof(GetDisplayAsync), e);
				return Result<AssetManagementMonitorDTO>.FromException(e);
			}
		}

		private AssetManagementMonitorDTO ConvertMonitorSize(ManagementBaseObject item, CancellationToken token)
		{
			if (token.IsCancellationRequested)
				return null;

			var monitor = new AssetManagementMonitorDTO
			{
				ScreenHeightInCms = item.TryGetValue<int>("MaxVerticalImageSize"),
				ScreenWidthInCms = item.TryGetValue<int>("MaxHorizontalImageSize")
			};

			return monitor;
		}

		private async Task<Result<AssetManagementMonitorDTO>> GetDisplayResolutionAsync(AssetManagementMonitorDTO monitor, int count, CancellationToken token)
		{
			var cimv2Result = await GetOrCreateManagementScopeForWmiNamespaceAsync(Cimv2);
			if (cimv2Result.IsError)
				return Result<AssetManagementMonitorDTO>.AsError(cimv2Result);

			var managementObjectSearcher = new ManagementObjectSearcherHelper<AssetManagementMonitorDTO>(cimv2Result.Data, "SELECT * FROM Win32_VideoController", ConvertMonitorResolution);

			try
			{
				var monitors = managementObjectSearcher.Get(token);

				if (token.IsCancellationRequested)
					return Result<AssetManagementMonitorDTO>.AsError(BradefenLocalization.Instance.GetLocalizedString(ShellResource.AssetOperationCanceled, ShellResource.AssetOperationCanceled_Info));

				if (monitors != null && monitors.Count > 0)
					monitor.Resolution = monitors.Skip(count).Take(1).FirstOrDefault()?.Resolution;

				return Result<AssetManagementMonitorDTO>.AsSuccess(monitor);
			}
			catch (Exception e)
			{
				DocuBoardLogging.DocuBoardBllLogger.Error(nameof(GetDisplayAsync), e);
				return Result<AssetManagementMonitorDTO>.FromException(e);
			}
		}

		private AssetManagementMonitorDTO ConvertMonitorResolution(ManagementBaseObject item, CancellationToken token)
		{
			if (token.IsCancellationRequested)
				return null;

			var monitor = new AssetManagementMonitorDTO
			{
				Resolution = item.TryGetValue<string>("CurrentHorizontalResolution") + " x " + item.TryGetValue<string>("CurrentVerticalResolution")
			};

			return monitor;
		}

		/// <summary>
		/// Connects once per namespace and caches the connected scope. Later calls reuse it without
		/// reconnecting.
		/// </summary>
		private async Task<Result<ManagementScope>> GetOrCreateManagementScopeForWmiNamespaceAsync(string wmiNamespace)
		{
			if (_managementScopes.ContainsKey(wmiNamespace))
				return Result<ManagementScope>.AsSuccess(_managementScopes[wmiNamespace]);

			try
			{
				ManagementScope managementScope;
				bool isLocalhost = await Utility.IsLocalMachineAsync(_ipAddress).ConfigureAwait(false);
				if (isLocalhost)
				{
					// No ConnectionOptions are passed for the local machine because WMI rejects
					// explicit credentials on local connections.
					managementScope = new ManagementScope($@"\\{_ipAddress}\root\{wmiNamespace}");
				}
				else
				{
					var options = new ConnectionOptions
					{
						Username = $@"{_credentials.DomainName}\{_credentials.Username}",
						Password = _credentials.Password,
						Impersonation = ImpersonationLevel.Impersonate,
						Authentication = AuthenticationLevel.Default,
						EnablePrivileges = true
					};

					managementScope = new ManagementScope($@"\\{_ipAddress}\root\{wmiNamespace}", options);
				}

				// Connect runs before the scope is cached, so only connected scopes are stored. A
				// failed connect returns an error, and the next call tries again.
				managementScope.Connect();
				_managementScopes.Add(wmiNamespace, managementScope);

				return Result<ManagementScope>.AsSuccess(managementScope);
			}
			catch (Exception e)
			{
				return Result<ManagementScope>.FromException(e);
			}
		}

		/// <summary>
		/// Each element up to the first zero becomes one character; WMI pads the arrays with
		/// zeros. A null array gives an empty string.
		/// </summary>
		private string UIntToString(ushort[] input)
		{
			var builder = new StringBuilder();

			for (int i = 0; i < (input?.Length ?? 0) && input[i] != 0; i++)
			{
				builder.Append(char.ConvertFromUtf32((int)input[i]));
			}
			return builder.ToString();
		}
	}
}
