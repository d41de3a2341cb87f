/*
 * Presents the details of one SNMP device inside a rating page. Initialize copies the device's
 * address, OID, description, location and protocol flags into bindable properties, then asks the
 * SNMP service for the OID classes stored for the device's I3D and shows them in OidValues. Each
 * setter goes through Set, which raises change notification for the bound view.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Contracts.Bradefen;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.RatingWizard.Details
{
	public class SNMPDeviceDetailsViewModel : Screen, IContainDeviceDetails
	{
		private readonly IAssetManagementServerService _service;
		private readonly IAssetManagementSnmpService   _snmpService;
		private string                                 _ipAddress;
		private bool                                   _supportsHTTP;
		private bool                                   _supportsHTTPS;
		private bool                                   _supportsTelnet;
		private bool                                   _supportsSSH;
		private string                                 _deviceOID;
		private bool                                   _supportsSNMP;
		private string                                 _description;
		private string                                 _location;
		/// <summary>
		/// OID classes for the device; this stays null until the service call in Initialize has
		/// returned.
		/// </summary>
		private BindableCollection<AssetManagementSNMPOidClassDTO> _oidValues;

		public SNMPDeviceDetailsViewModel(IAssetManagementServerService service, IAssetManagementSnmpService snmpService)
		{
			_service     = service;
			_snmpService = snmpService;
		}

		/// <summary>
		/// Because this method is async void, callers cannot await it. The text fields and flags
		/// are set before the await and show at once, while OidValues fills in later. An exception
		/// from the service call is not passed back to the caller.
		/// </summary>
		public async void Initialize(AssetManagementSNMPDetailDTO device)
		{
			// Null, empty or whitespace-only text shows as "-". For example, an IPAddress of "  "
			// is displayed as "-", and the same rule applies to DeviceOID, Description and
			// Location.
			IPAddress      = !string.IsNullOrWhiteSpace(device.IPAddress) ? device.IPAddress : "-";
			SupportsHTTP   = device.IsHTTPSupported;
			DeviceOID      = !string.IsNullOrWhiteSpace(device.DeviceOID) ? device.DeviceOID : "-";
			SupportsSNMP   = device.IsSNMPEnabled;
			Description    = !string.IsNullOrWhiteSpace(device.Description) ? device.Description : "-";
			Location       = !string.IsNullOrWhiteSpace(device.Location) ? device.Location : "-";
			SupportsHTTPS  = device.IsHttpsSupported;
			SupportsSSH    = device.IsSSHEnabled;
			SupportsTelnet = device.IsTelnetEnabled;

			var result = await _snmpService.GetAllAssetManagementSnmpOidClassBySnmpDetailId(device.I3D, default);

			// The collection is rebuilt from result.Data after it passes through EmptyIfNull.
			OidValues = new BindableCollection<AssetManagementSNMPOidClassDTO>(result.Data.EmptyIfNull());
		}

		public string IPAddress
		{
			get => _ipAddress;
			set => Set( ref _ipAddress, value );
		}

		public bool SupportsHTTP
		{
			get => _supportsHTTP;
			set => Set( ref _supportsHTTP, value );
		}

		public bool SupportsHTTPS
		{
			get => _supportsHTTPS;
			set => Set( ref _supportsHTTPS, value );
		}

		public bool SupportsTelnet
		{
			get => _supportsTelnet;
			set => Set( ref _supportsTelnet, value );
		}

		public bool SupportsSSH
		{
			get => _supportsSSH;
			set => Set( ref _supportsSSH, value );
		}

		public string DeviceOID
		{
			get => _deviceOID;
			set => Set( ref _deviceOID, value );
		}

		public bool SupportsSNMP
		{
			get => _supportsSNMP;
			set => Set( ref _supportsSNMP, value );
		}

		public string Description
		{
			get => _description;
			set => Set( ref _description, value );
		}

		public string Location
		{
			get => _location;
			set => Set( ref _location, value );
		}
		public BindableCollection<AssetManagementSNMPOidClassDTO> OidValues {
			get => _oidValues;
			set => Set( ref _oidValues, value );
		}
	}
}
