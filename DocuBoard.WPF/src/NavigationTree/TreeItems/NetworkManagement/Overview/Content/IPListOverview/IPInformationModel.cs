/*
 * Holds the data of one network device in an IP list, with a name, IPv4 address, device kind, MAC
 * address, domain, vendor, a custom type, a note and two timestamps, plus a database id. Every
 * property except I3D is backed by a field and written through Caliburn.Micro's Set, which raises
 * PropertyChanged only when the value actually changes. Bound views therefore refresh as
 * individual values are edited. I3D is a plain auto-property and never notifies.
 */
using Caliburn.Micro;

using Zenvirix.Controls.Helper;

using System;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.NetworkManagement.Overview.Content.IPListOverview
{
	/// <summary>
	/// Modul um die Informationen eines IP Geräte auf dem Netzwerk.
	/// </summary>
	public class IPInformationModel : PropertyChangedBase
	{
		#region Fields

		/// <summary>
		/// Backing fields for the notifying properties below; I3D has no field here because it is
		/// an auto-property.
		/// </summary>
		private string _deviceName;
		private IPv4Address _ipAddress;
		private IpDeviceKind _ipDeviceKind;
		private string _macAddress;
		private string _domain;
		private string _vendor;
		private string _customType;
		private string _note;
		private DateTime? _createdAt;
		private DateTime? _foundAt;
		#endregion Fields

		#region Constructors

		/// <summary>
		/// Erstellt eine neue Instanz der Klasse <see cref="IPInformationModel" />.
		/// </summary>
		/// <param name="name">Der Name des IP-Ziels.</param>
		/// <param name="ip">Die IP Adresse des IP-Ziels.</param>
		/// <param name="ipDeviceKind">Der DeviceKind des IP-Ziels.</param>
		/// <param name="macAddress">Die Mac-Adresse des IP-Ziels.</param>
		/// <param name="domain">Die Domäne des IP-Ziels.</param>
		/// <param name="vendor">Der Hersteller des IP-Ziels.</param>
		/// <param name="i3d">Die EntryId des IP-Ziels in der Datenbank.</param>
		/// <param name="createdAt">Das Erstellungsdatum des IP-Ziels.</param>
		/// <param name="lastFound">Das Datum an dem das IP-Ziel zuletzt gefunden wurde.</param>
		/// <param name="customType">Der Überbegriff für das Gerät.</param>
		/// <param name="note">Die Notiz des IP-Ziels.</param>
		public IPInformationModel(string name, IPv4Address ip, IpDeviceKind ipDeviceKind, string macAddress = "", string domain = "", string vendor = "", int i3d = 0,
			string customType = null, string note = null, DateTime? createdAt = null, DateTime? lastFound = null)
		{
			// Assignments go through the property setters rather than the fields, so each value
			// passes through Set just as a later edit would.
			DeviceName = name;
			IPAddress = ip;
			IpDeviceKind = ipDeviceKind;
			// The MAC address, domain and vendor default to an empty string, while customType and
			// note default to null, so callers can see either value.
			MACAddress = macAddress;
			Domain = domain;
			Vendor = vendor;
			// I3D defaults to 0 when no database id is passed; being an auto-property, changing it
			// later does not update bindings.
			I3D = i3d;
			CustomType = customType;
			Note = note;
			CreatedAt = createdAt;
			// The constructor parameter lastFound is stored in FoundAt.
			FoundAt = lastFound;
		}
		#endregion Constructors

		#region Properties

		/// <summary>
		/// Die I3D des IP-Ziels in der Datenbank.
		/// </summary>
		public int I3D { get; set; }

		/// <summary>
		/// Der Überbegriff für das Gerät.
		/// </summary>
		public string CustomType
		{
			get => _customType;
			// Set compares the new value with the stored one and raises PropertyChanged only when
			// they differ.
			set => Set(ref _customType, value);
		}

		/// <summary>
		/// Die Notiz des IP-Ziels.
		/// </summary>
		public string Note
		{
			get => _note;
			set => Set(ref _note, value);
		}

		/// <summary>
		/// Das Erstellungsdatum des IP-Ziels.
		/// </summary>
		public DateTime? CreatedAt
		{
			get => _createdAt;
			set => Set(ref _createdAt, value);
		}

		/// <summary>
		/// Das Datum an dem das IP-Ziel zuletzt gefunden wurde.
		/// </summary>
		public DateTime? FoundAt
		{
			get => _foundAt;
			set => Set(ref _foundAt, value);
		}

		/// <summary>
		/// Der Name des IP-Ziels.
		/// </summary>
		public string DeviceName
		{
			get => _deviceName;
			set => Set(ref _deviceName, value);
		}

		/// <summary>
		/// Die IP Adresse des IP-Ziels.
		/// </summary>
		public IPv4Address IPAddress
		{
			get => _ipAddress;
			set => Set(ref _ipAddress, value);
		}

		/// <summary>
		/// Das Symbol des IPs wird in der IPListView gerendert.
		/// </summary>
		public IpDeviceKind IpDeviceKind
		{
			get => _ipDeviceKind;
			set => Set(ref _ipDeviceKind, value);
		}

		/// <summary>
		/// Die Mac-Adresse des IP-Ziels.
		/// </summary>
		public string MACAddress
		{
			get => _macAddress;
			set => Set(ref _macAddress, value);
		}

		/// <summary>
		/// Die Domäne des IP-Ziels.
		/// </summary>
		public string Domain
		{
			get => _domain;
			set => Set(ref _domain, value);
		}

		/// <summary>
		/// Der Hersteller des IP-Ziels. (Basierend auf der Mac-Adresse)
		/// </summary>
		public string Vendor
		{
			get => _vendor;
			set => Set(ref _vendor, value);
		}

		#endregion Properties
	}
}
