/*
 * Represents one row of the agent dashboard tree: either a customer site whose children are its
 * devices, or a single device with an optional agent token and a special role. CreateForCustomer
 * builds one node per site, plus a trailing node for devices without a site, and sorts each site's
 * devices by role and agent status. Roles can change later through UpdateRole.
 * CustomerSiteMasterWarning is computed from the children on each read, so
 * UpdateCustomerSiteWarning must be called for bindings to see role changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Caliburn.Micro;
using Bradefen.Core.Mvvm;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.DocuBoard.Device;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.PermanentToken;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Deployment.AgentDashboard
{
	public class AgentDashboardTreeItem : PropertyChangedBase
	{
		private readonly CustomerSiteDTO _customerSite;
		/// <summary>
		/// Null for site rows. IsDevice and IsCustomerSite both depend only on this field.
		/// </summary>
		private readonly AssetManagementDeviceDTO _device;
		/// <summary>
		/// Null when the device has no agent, which makes HasAgent false.
		/// </summary>
		private readonly PermanentLoginTokenDTO _permanentLoginToken;
		private CustomerSiteSpecialDeviceRole? _role;

		public int CustomerI3D { get; }

		public string DisplayName
		{
            get
            {
				// Site rows show the site name, or the localized fallback text for the node
				// without a site.
				if (_device == null)
					return CustomerSiteName;
				return _device.ShortName;
			}
		}

		public string TeamviewerClientId
		{
            get
            {
				if (_device == null)
					return string.Empty;
				return _device.TeamviewerClientId;
			}
		}
		public CustomerSiteSpecialDeviceRole? Role
		{
			get => _role;
			private set => Set(ref _role, value);
		}
		public string DeviceClass
		{
			get => _device?.DeviceClass;
		}
		
		public bool HasAgent
		{
			get => _permanentLoginToken != null;
		}

		public string AgentVersion
		{
			get => _permanentLoginToken?.ApplicationVersion;
		}
		public DateTime? AgentInstallationDate
		{
			get => _permanentLoginToken?.CreatedAt;
		}
		public DateTime? AgentLastContactDate
		{
			get => _permanentLoginToken?.LastContact;
		}
		public bool IsCustomerSite
		{
			// A node built with a null site and no device still counts as a customer site.
			get => !IsDevice;
		}
		public int? CustomerSiteI3D
		{
			get => _customerSite?.I3D;
		}
		public string CustomerSiteName
		{
			// The fallback label names the trailing node that holds devices with no site.
			get => _customerSite?.Name ?? LocalizedStrings.AgentDashboardTreeItem_KeinemStandortZugewiesen;
		}
		public bool CustomerSiteMasterWarning
		{
			get
			{
				if (IsCustomerSite)
					return Children.Any(f => f.Role == CustomerSiteSpecialDeviceRole.Sitemaster) == false;
				return false;
			}
		}

		public bool IsDevice
		{
			get => _device != null;
		}
        public int? DeviceI3D
        {
            get => _device?.I3D;
        }
        public bool IsWorkstation
		{
			// This is an exact string comparison. Site rows have a null DeviceClass, so they are
			// never workstations and IsServer is true for them too.
			get => DeviceClass == "CLIENTPC";
		}
		public bool IsServer
		{
			get => !IsWorkstation;
		}
		public string DeviceName
		{
			get => _device?.ShortName;
		}
		public BradefenObservableCollection<AgentDashboardTreeItem> Children { get; }


		/// <summary>
		/// Baut für einen Kunden die Baumstruktur aus Standorten und den ihnen zugeordneten Geräten auf.
		/// </summary>
		public static List<AgentDashboardTreeItem> CreateForCustomer(int customerI3D, IEnumerable<CustomerSiteDTO> customerSites,
			IEnumerable<AssetManagementDeviceDTO> devices, IEnumerable<PermanentLoginTokenDTO> agents, IEnumerable<CustomerSiteSpecialDeviceDTO> specialDevices)
        {
			var list = new List<AgentDashboardTreeItem>();

			// Children are sorted descending on this value, so Sitemaster (20), Standby (10),
			// agent (5), non-workstation (2) and workstation (1) appear in that order. Ties are
			// broken by DisplayName.
			int GetSortIndex(AgentDashboardTreeItem item)
			{
				if (item.Role == CustomerSiteSpecialDeviceRole.Sitemaster)
					return 20;
				if (item.Role == CustomerSiteSpecialDeviceRole.Standby)
					return 10;
				if (item.HasAgent)
					return 5;
				if (item.IsWorkstation == false)
					return 2;
				return 1;
			}

			// Sites are ordered by name, and Union appends one null site last to collect
			// unassigned devices. Union also drops repeated sites under the DTO's equality.
			foreach (var site in customerSites.OrderBy(f => f.Name).Union(new[] { (CustomerSiteDTO)null }))
			{
				// For the null site, site?.I3D is null, so devices whose CustomerSiteI3D is null
				// are matched.
				var siteDevices = devices.Where(f => f.CustomerSiteI3D == site?.I3D).ToList();
				var specialDevicesForSite = specialDevices.Where(f => f.CustomerSiteI3D == site?.I3D).ToList();
				// Each device takes the first agent token with the same DeviceGuid, if there is
				// one.
				var afterSort = siteDevices.Select(f => new AgentDashboardTreeItem(customerI3D, site, f, agents.FirstOrDefault(d => d.DeviceGuid == f.DeviceGuid)))
					.Select(f =>
                    {
						// Roles are applied before sorting because GetSortIndex reads Role.
						foreach (var spec in specialDevicesForSite)
							f.UpdateRole(spec);
						return f;
					})
					.OrderByDescending(GetSortIndex).ThenBy(f => f.DisplayName)
					.ToList();
				// The site node holds the sorted devices as children but has no device or token of
				// its own.
				list.Add(new AgentDashboardTreeItem(customerI3D, site, null, null, afterSort));
			}

			return list;
		}

		public AgentDashboardTreeItem(
			int customerI3D,
			CustomerSiteDTO customerSite,
			AssetManagementDeviceDTO device,
			PermanentLoginTokenDTO permanentLoginToken,
			IEnumerable<AgentDashboardTreeItem> children = null)
		{
			CustomerI3D = customerI3D;
			_customerSite = customerSite;
			_device = device;
			_permanentLoginToken = permanentLoginToken;
			// A null children argument gives an empty collection.
			Children = new BradefenObservableCollection<AgentDashboardTreeItem>(children ?? Enumerable.Empty<AgentDashboardTreeItem>());
		}

		/// <summary>
		/// Führt ein Update für ein bestimmtes Gerät aus. Hinweis: Durch ein dto=null können alle Rollen entfernt werden.
		/// </summary>
		/// <param name="dto"></param>
		public void UpdateRole(CustomerSiteSpecialDeviceDTO dto)
        {
			// Site rows never carry a role.
			if (IsDevice == false)
				return;

			if (dto == null)
			{
				Role = null;
				return;
			}

			//Zurücksetzen, wenn ein Gerät die Spezialrolle abgegeben hat und das neue Gerät nicht dieses ist.
			if (CustomerI3D == dto.CustomerI3D && CustomerSiteI3D == dto.CustomerSiteI3D && Role == dto.Role && dto.DeviceI3D != _device.I3D)
				Role = null;

			if (dto.DeviceI3D == _device.I3D)
				Role = dto.Role;
		}

		/// <summary>
		/// Call this after child roles change. The warning is computed rather than stored, so
		/// nothing else raises this change notification.
		/// </summary>
		public void UpdateCustomerSiteWarning()
        {
			NotifyOfPropertyChange(() => CustomerSiteMasterWarning);
		}
	}
}
