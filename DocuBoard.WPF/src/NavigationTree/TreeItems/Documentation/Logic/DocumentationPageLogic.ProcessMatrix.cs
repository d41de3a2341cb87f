/*
 * Builds a process matrix for one customer: each row is an ExpandoObject for one server or device,
 * with a "Server" column and one column per asset management process, holding "?" when the process
 * links that asset and "-" otherwise. GetProcessMatrix awaits seven builders in turn and appends
 * their rows in a fixed order. Each builder shown fetches the customer's processes itself, then
 * the items of each process. It then dedupes the assets by I3D and fills the columns in process
 * order, so every row of a builder has the same columns.
 */
using Caliburn.Micro;
using Bradefen.Controls.Documentation;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Processes;
using Bradefen.Interfaces;
using TaldaLia.Bradefen.WebServices.Entities;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic
{
	public sealed partial class DocumentationPageLogic : IDocumentationPageLogic
	{
		/// <summary>
		/// Builders are awaited one after another, not in parallel, and their rows are joined in
		/// the order devices, DHCP, DNS, Exchange, IIS, SNMP, SQL. That order is the row order the
		/// caller receives.
		/// </summary>
		private async Task<global::Bradefen.Interfaces.BL.Result<List<dynamic>>> GetProcessMatrix(int customerI3D)
		{
			List<ExpandoObject> devicesMatrix = await this.GetDevicesMatrix(customerI3D);
			List<ExpandoObject> dhcpMatrix = await this.GetDhcpMatrix(customerI3D);
			List<ExpandoObject> dnsMatrix = await this.GetDnsMatrix(customerI3D);
			List<ExpandoObject> exMatrix = await this.GetExchangeMatrix(customerI3D);
			List<ExpandoObject> iisMatrix = await this.GetIisMatrix(customerI3D);
			List<ExpandoObject> snmpMatrix = await this.GetSnmpMatrix(customerI3D);
			List<ExpandoObject> sqlMatrix = await this.GetSqlMatrix(customerI3D);
			List<ExpandoObject> joinedMatrix = new List<ExpandoObject>();
			joinedMatrix.AddRange(devicesMatrix);
			joinedMatrix.AddRange(dhcpMatrix);
			joinedMatrix.AddRange(dnsMatrix);
			joinedMatrix.AddRange(exMatrix);
			joinedMatrix.AddRange(iisMatrix);
			joinedMatrix.AddRange(snmpMatrix);
			joinedMatrix.AddRange(sqlMatrix);
			// The rows are cast to dynamic so that callers can read columns by process name
			// without going through IDictionary.
			return joinedMatrix.Cast<dynamic>().ToList<dynamic>();
		}

		/// <summary>
		/// Rows come from the Devices of every process's items. The first column holds the device's
		/// ShortName.
		/// </summary>
		private async Task<List<ExpandoObject>> GetDevicesMatrix(int customerI3D)
		{
			List<ExpandoObject> deviceMatrix = new List<ExpandoObject>();
			Result<List<AssetManagementProcessDTO>> result = await IoC.Get<IAssetManagementProcessService>(null).GetAssetManagementProcessesAsync(customerI3D).ConfigureAwait(false);
			// A null service result falls back to an empty process list, which yields no rows.
			Result<List<AssetManagementProcessDTO>> processes = result ?? new List<AssetManagementProcessDTO>();
			List<AssetManagementProcessItemsDTO> processItems = new List<AssetManagementProcessItemsDTO>();
			// Each process costs one more awaited service call, made in sequence. processItems
			// keeps the order of processes.Data.
			foreach (AssetManagementProcessDTO process in processes.Data)
			{
				Result<AssetManagementProcessItemsDTO> processItemResult = await IoC.Get<IAssetManagementProcessService>(null).GetAssetManagementProcessItems(process.I3D).ConfigureAwait(false);
				processItems.Add(processItemResult.Data);
			}
			// A device listed by several processes appears in several item lists. Grouping by I3D
			// and keeping each group's first entry gives one row per device, ordered by first
			// appearance.
			foreach (AssetManagementDeviceDTO device in (from x in processItems.SelectMany((AssetManagementProcessItemsDTO x) => x.Devices).GroupBy((AssetManagementDeviceDTO x) => x.I3D)
			select x.FirstOrDefault<AssetManagementDeviceDTO>()))
			{
				dynamic row = new ExpandoObject();
				IDictionary<string, object> dic = row;
				// "Server" is added before any process column. A process named "Server" therefore
				// collides and gets a suffix like any duplicate name.
				dic.Add("Server", device.ShortName);
				foreach (AssetManagementProcessDTO process in processes.Data)
				{
					string name = process.Name;
					// Duplicate names get the lowest free suffix from 0. For three processes named
					// "Backup", the columns are "Backup", "Backup (0)" and "Backup (1)": the third
					// probes "Backup (0)", finds it taken and stops at count 1.
					if (dic.ContainsKey(name))
					{
						int count = 0;
						for (;;)
						{
							string newname = string.Format("{0} ({1})", process.Name, count);
							if (!dic.ContainsKey(newname))
							{
								break;
							}
							count++;
						}
						// The name is rebuilt with the count at which the loop stopped, which is
						// the first key not yet in the row.
						name = string.Format("{0} ({1})", process.Name, count);
					}
					// The cell is marked only when the process links this device's I3D with object
					// kind AssetManagementDevice; the kind check keeps an asset of another kind with the same
					// I3D from matching. Unlinked cells get "-".
					dic.Add(name, process.Assets.Any((AssetManagementProcessToAssetDTO y) => y.ObjectI3D == device.I3D && y.ObjectKind == BradefenObjectKindNumeric.AssetManagementDevice) ? "?" : "-");
				}
				deviceMatrix.Add(row);
			}
			return deviceMatrix;
		}

		/// <summary>
		/// Same flow as GetDevicesMatrix, but rows come from each item set's DHCPServer list and
		/// are labelled with ServerName.
		/// </summary>
		private async Task<List<ExpandoObject>> GetDhcpMatrix(int customerI3D)
		{
			List<ExpandoObject> deviceMatrix = new List<ExpandoObject>();
			Result<List<AssetManagementProcessDTO>> result = await IoC.Get<IAssetManagementProcessService>(null).GetAssetManagementProcessesAsync(customerI3D).ConfigureAwait(false);
			Result<List<AssetManagementProcessDTO>> processes = result ?? new List<AssetManagementProcessDTO>();
			List<AssetManagementProcessItemsDTO> processItems = new List<AssetManagementProcessItemsDTO>();
			foreach (AssetManagementProcessDTO process in processes.Data)
			{
				Result<AssetManagementProcessItemsDTO> processItemResult = await IoC.Get<IAssetManagementProcessService>(null).GetAssetManagementProcessItems(process.I3D).ConfigureAwait(false);
				processItems.Add(processItemResult.Data);
			}
			// DHCP servers are deduped by I3D in the same way, so a server shared by several
			// processes gets one row.
			foreach (AssetManagementDHCPServerConfigurationDTO device in (from x in processItems.SelectMany((AssetManagementProcessItemsDTO x) => x.DHCPServer).GroupBy((AssetManagementDHCPServerConfigurationDTO x) => x.I3D)
			select x.FirstOrDefault<AssetManagementDHCPServerConfigurationDTO>()))
			{
				dynamic row = new ExpandoObject();
				IDictionary<string, object> dic = row;
				// The label comes from ServerName, so these rows sit under the same "Server"
				// column as device short names.
				dic.Add("Server", device.ServerName);
				foreach (AssetManagementProcessDTO process in processes.Data)
				{
					string name = process.Name;
					if (dic.ContainsKey(name))
					{
						int count = 0;
						for (;;)
						{
							string newname = string.Format("{0} ({1})", process.Name, count);
							if (!dic.ContainsKey(newname))
							{
								break;
							}
							count++;
						}
						name = string.Format("{0} ({1})", process.Name, count);
					}
					// Same marking rule as for devices, but DHCP server links are identified by
					// the DHCPServer object kind.
					dic.Add(name, process.Assets.Any((AssetManagementProcessToAssetDTO y) => y.ObjectI3D == device.I3D && y.ObjectKind == BradefenObjectKindNumeric.DHCPServer) ? "?" : "-");
				}
				deviceMatrix.Add(row);
			}
			return deviceMatrix;
		}

		/// <summary>
		/// Same flow as the other builders, but rows come from each item set's DNSServer list and
		/// are labelled with ServerName.
		/// </summary>
		private async Task<List<ExpandoObject>> GetDnsMatrix(int customerI3D)
		{
			List<ExpandoObject> deviceMatrix = new List<ExpandoObject>();
			Result<List<AssetManagementProcessDTO>> result = await IoC.Get<IAssetManagementProcessService>(null).GetAssetManagementProcessesAsync(customerI3D).ConfigureAwait(false);
			Result<List<AssetManagementProcessDTO>> processes = result ?? new List<AssetManagementProcessDTO>();
			List<AssetManagementProcessItemsDTO> processItems = new List<AssetManagementProcessItemsDTO>();
			foreach (AssetManagementProcessDTO process in processes.Data)
			{
				Result<AssetManagementProcessItemsDTO> processItemResult = await IoC.Get<IAssetManagementProcessService>(null).GetAssetManagementProcessItems(process.I3D).ConfigureAwait(false);
				processItems.Add(processItemResult.Data);
			}
			// Grouping by I3D keeps the first DNS server entry per I3D, ordered by first
			// appearance across processes.
			foreach (AssetManagementDNSServerDTO device in (from x in processItems.SelectMany((AssetManagementProcessItemsDTO x) => x.DNSServer).GroupBy((AssetManagementDNSServerDTO x) => x.I3D)
			select x.FirstOrDefault<AssetManagementDNSServerDTO>()))
			{
				dynamic row = new ExpandoObject();
				IDictionary<string, object> dic = row;
				dic.Add("Server", device.ServerName);
				foreach (AssetManagementProcessDTO process in processes.Data)
				{
					string name = process.Name;
					if (dic.ContainsKey(name))
					{
						int count = 0;
						for (;;)
						{
							string newname = string.Format("{0} ({1})", process.Name, count);
							if (!dic.ContainsKey(newname))
							{
								break;
							}
							count++;
						}
						name = string.Format("{0} ({1})", process.Name, count);
					}
					// DNS server links are identified by the DNSServer object kind; the column and
					// suffix rules match the other builders so the joined rows line up.
					dic.Add(name, process.Assets.Any((AssetManagementProcessToAssetDTO y) => y.ObjectI3D == device.I3D && y.ObjectKind == BradefenObjectKindNumeric.DNSServer) ? "?" : "-");
				}
				// The row is added only after every process column is filled, so each row has the
				// full column set.
				deviceMatrix.Add(row);
			}
			return deviceMatrix;
		}
	}
}
