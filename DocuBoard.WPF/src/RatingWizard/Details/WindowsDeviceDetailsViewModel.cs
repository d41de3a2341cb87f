/*
 * Shows a Windows device's scan details inside a rating page. Initialize makes four server calls
 * in sequence, each keyed by the device I3D: the first reported operating system, the first
 * processor name, the sum of all memory capacities, and the list of logical devices. Missing text
 * values show as "-".
 */
using System.Linq;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Contracts.Bradefen;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.RatingWizard.Details
{
	public class WindowsDeviceDetailsViewModel : Screen, IContainDeviceDetails
	{
		private readonly IAssetManagementServerService _serverService;
		private string _operatingSystem;
		private string _scanDate;
		private string _processor;
		private long _ram;
		private IObservableCollection<AssetManagementLogicalDeviceDTO> _logicalDevices;

		public string OperatingSystem
		{
			get => _operatingSystem;
			set => Set( ref _operatingSystem, value );
		}

		public string ScanDate
		{
			get => _scanDate;
			set => Set( ref _scanDate, value );
		}

		public string Processor
		{
			get => _processor;
			set => Set( ref _processor, value );
		}

		public long RAM
		{
			get => _ram;
			set => Set( ref _ram, value );
		}

		public IObservableCollection<AssetManagementLogicalDeviceDTO> LogicalDevices
		{
			get => _logicalDevices;
			set => Set( ref _logicalDevices, value );
		}

		public WindowsDeviceDetailsViewModel(IAssetManagementServerService serverService)
		{
			_serverService = serverService;
		}

		/// <summary>
		/// This method is async void, so callers cannot await it. Each property appears as soon as
		/// its own server call returns.
		/// </summary>
		public async void Initialize(AssetManagementDeviceTreeInformationDTO device)
		{
			var os = (await _serverService.GetAllAssetManagementOs(device.I3D))
			   .Data.EmptyIfNull()
			   .FirstOrDefault();
			OperatingSystem = os != null ? os.ReportedOS : "-";

			// LastUpdate is nullable. A missing value shows "-"; otherwise it is shown as
			// day.month.year with a 24-hour time.
			ScanDate = device.LastUpdate?.ToString("dd.MM.yyyy HH:mm:ss") ?? "-";

			var processor = (await _serverService.GetAllAssetManagementProcessor(device.I3D))
			   .Data.EmptyIfNull()
			   .FirstOrDefault();
			Processor = processor != null ? processor.Name : "-";

			var memory = await _serverService.GetAllAssetManagementMemory(device.I3D);
			// Capacities arrive as strings. Each is parsed to a long, and any that cannot be
			// parsed count as 0. For example, "8192", "x" and "8192" sum to 16384.
			RAM = memory.Data.EmptyIfNull().Sum(f => TryParseLong(f.Capacity));

			var devices = await _serverService.GetAllAssetManagementLogicalDeviceByDeviceI3D(device.I3D);
			LogicalDevices = new BindableCollection<AssetManagementLogicalDeviceDTO>(devices.Data.EmptyIfNull());
		}

		/// <summary>
		/// Returns 0 for null, empty, non-numeric or out-of-range input, because long.TryParse
		/// fails on all of these.
		/// </summary>
		private long TryParseLong(string input)
		{
			if (!long.TryParse(input, out var result))
				result = 0;
			return result;
		}
	}
}
