/*
 * Builds the tables that show which asset-management processes use which Exchange, IIS, SNMP and
 * SQL servers of a customer, and reads the customer's phone number. Each matrix method loads the
 * customer's processes, then loads each process's item lists one at a time, gathers every server
 * of its kind across them, drops repeats by I3D and emits one ExpandoObject row per server. A row
 * has the server name under a fixed key plus one column per process, valued by whether that
 * process's assets point at the server. The methods share no state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Controls.Documentation;
using Bradefen.Data.WebServices.Monitoring.Processes;
using Bradefen.Interfaces;
using Bradefen.Interfaces.BL;
using DocuBoard.Contracts.Bradefen;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic
{
    public sealed partial class DocumentationPageLogic : IDocumentationPageLogic
    {
        /// <summary>
        /// Rows are ExpandoObjects so a grid can bind to columns that exist only at run time, one
        /// per process of the customer.
        /// </summary>
        private async Task<List<ExpandoObject>> GetExchangeMatrix(int customerI3D)
        {
            var exchangeMatrix = new List<ExpandoObject>();

            // ConfigureAwait(false) lets the rest of the method continue off the calling context,
            // so nothing below touches UI objects.
            var processes = await IoC.Get<IAssetManagementProcessService>()
                .GetAssetManagementProcessesAsync(customerI3D).ConfigureAwait(false);

            processes ??= new List<AssetManagementProcessDTO>();

            var processItems = new List<AssetManagementProcessItemsDTO>();

            // Each process costs one more service call, awaited in turn, so the time grows with
            // the number of processes.
            foreach (var process in processes.Data)
            {
                var items = await IoC.Get<IAssetManagementProcessService>().GetAssetManagementProcessItems(process.I3D)
                    .ConfigureAwait(false);

                processItems.Add(items.Data);
            }

            // A server used by several processes shows up once per process; grouping by I3D and
            // keeping the first copy yields one row per server, in order of first appearance.
            foreach (var device in processItems.SelectMany(x => x.ExchangeServer)
                         .GroupBy(x => x.I3D)
                         .Select(x => x.FirstOrDefault()))
            {
                dynamic row = new ExpandoObject();
                var dict = row as IDictionary<string, object>;

                // The name column is added first, so a process whose name equals this key is also
                // caught by the duplicate check below.
                dict.Add(beltetra.iid.ae(), device.Name);

                foreach (var process in processes.Data)
                {
                    var name = process.Name;

                    // Two processes with the same name would make Add throw, so later ones get a
                    // counted key. Example: processes "Backup", "Backup": the first takes
                    // "Backup", the second finds it taken, tries the nA() format with "Backup" and
                    // 0, and uses that key if it is free.
                    if (dict.ContainsKey(name))
                    {
                        var i = 0;

                        // The counter climbs until the formatted key is unused, so a third
                        // "Backup" lands on counter 1.
                        while (dict.ContainsKey(string.Format(beltetra.iid.nA(), name, i)))
                        {
                            i++;
                        }

                        name = string.Format(beltetra.iid.nA(), name, i);
                    }

                    // The cell gets CkM() when the process holds an asset with this server's I3D
                    // and the Exchange server kind, else Ba(); both the I3D and the kind must
                    // match, since I3D values of different kinds can coincide.
                    dict.Add(name,
                        process.Assets.Any(y => y.ObjectI3D == device.I3D && y.ObjectKind == BradefenObjectKindNumeric.AssetManagemenExchangeServer)
                            ? beltetra.iid.CkM()
                            : beltetra.iid.Ba());
                }

                exchangeMatrix.Add(row);
            }

            return exchangeMatrix;
        }

        /// <summary>
        /// Same steps as the Exchange matrix, over the IISServer lists, with ServerName as the row
        /// label and the IIS server kind as the asset filter.
        /// </summary>
        private async Task<List<ExpandoObject>> GetIisMatrix(int customerI3D)
        {
            var iisMatrix = new List<ExpandoObject>();

            var processes = await IoC.Get<IAssetManagementProcessService>()
                .GetAssetManagementProcessesAsync(customerI3D).ConfigureAwait(false);

            processes ??= new List<AssetManagementProcessDTO>();

            var processItems = new List<AssetManagementProcessItemsDTO>();

            foreach (var process in processes.Data)
            {
                var items = await IoC.Get<IAssetManagementProcessService>().GetAssetManagementProcessItems(process.I3D)
                    .ConfigureAwait(false);

                processItems.Add(items.Data);
            }

            // Duplicate IIS servers are folded by I3D as above, keeping the first copy.
            foreach (var device in processItems.SelectMany(x => x.IISServer)
                         .GroupBy(x => x.I3D)
                         .Select(x => x.FirstOrDefault()))
            {
                dynamic row = new ExpandoObject();
                var dict = row as IDictionary<string, object>;

                dict.Add(beltetra.iid.ae(), device.ServerName);

                foreach (var process in processes.Data)
                {
                    var name = process.Name;

                    if (dict.ContainsKey(name))
                    {
                        var i = 0;

                        while (dict.ContainsKey(string.Format(beltetra.iid.nA(), name, i)))
                        {
                            i++;
                        }

                        name = string.Format(beltetra.iid.nA(), name, i);
                    }

                    dict.Add(name,
                        process.Assets.Any(y => y.ObjectI3D == device.I3D && y.ObjectKind == BradefenObjectKindNumeric.AssetManagemenIISServer)
                            ? beltetra.iid.CkM()
                            : beltetra.iid.Ba());
                }

                iisMatrix.Add(row);
            }

            return iisMatrix;
        }

        /// <summary>
        /// Same steps as the Exchange matrix, over the SNMPDevices lists, with DeviceName as the
        /// row label.
        /// </summary>
        private async Task<List<ExpandoObject>> GetSnmpMatrix(int customerI3D)
        {
            var snmpMatrix = new List<ExpandoObject>();

            var processes = await IoC.Get<IAssetManagementProcessService>()
                .GetAssetManagementProcessesAsync(customerI3D).ConfigureAwait(false);

            processes ??= new List<AssetManagementProcessDTO>();

            var processItems = new List<AssetManagementProcessItemsDTO>();

            foreach (var process in processes.Data)
            {
                var items = await IoC.Get<IAssetManagementProcessService>().GetAssetManagementProcessItems(process.I3D)
                    .ConfigureAwait(false);

                processItems.Add(items.Data);
            }

            // Null entries are dropped before grouping, so device.I3D and device.DeviceName below
            // are read only from real devices.
            foreach (var device in processItems.SelectMany(x => x.SNMPDevices).Where(x => x is not null)
                         .GroupBy(x => x.I3D).Select(x => x.FirstOrDefault()))
            {
                dynamic row = new ExpandoObject();
                var dict = row as IDictionary<string, object>;

                dict.Add(beltetra.iid.ae(), device.DeviceName);

                foreach (var process in processes.Data)
                {
                    var name = process.Name;

                    if (dict.ContainsKey(name))
                    {
                        var i = 0;

                        while (dict.ContainsKey(string.Format(beltetra.iid.nA(), name, i)))
                        {
                            i++;
                        }

                        name = string.Format(beltetra.iid.nA(), name, i);
                    }

                    // SNMP device rows match assets of the SNMPDevice kind, the kind the process editor saves them under.
                    dict.Add(name,
                        process.Assets.Any(y => y.ObjectI3D == device.I3D && y.ObjectKind == BradefenObjectKindNumeric.SNMPDevice)
                            ? beltetra.iid.CkM()
                            : beltetra.iid.Ba());
                }

                snmpMatrix.Add(row);
            }

            return snmpMatrix;
        }

        /// <summary>
        /// Same steps as the Exchange matrix, over the SQLServer lists, with DeviceName as the row
        /// label and the SQL server kind as the asset filter.
        /// </summary>
        private async Task<List<ExpandoObject>> GetSqlMatrix(int customerI3D)
        {
            var sqlMatrix = new List<ExpandoObject>();

            var processes = await IoC.Get<IAssetManagementProcessService>()
                .GetAssetManagementProcessesAsync(customerI3D).ConfigureAwait(false);

            processes ??= new List<AssetManagementProcessDTO>();

            var processItems = new List<AssetManagementProcessItemsDTO>();

            foreach (var process in processes.Data)
            {
                var items = await IoC.Get<IAssetManagementProcessService>().GetAssetManagementProcessItems(process.I3D)
                    .ConfigureAwait(false);

                processItems.Add(items.Data);
            }

            foreach (var device in processItems.SelectMany(x => x.SQLServer)
                         .GroupBy(x => x.I3D)
                         .Select(x => x.FirstOrDefault()))
            {
                dynamic row = new ExpandoObject();
                var dict = row as IDictionary<string, object>;

                // The label comes from DeviceName here, while the IIS rows use ServerName and the
                // Exchange rows use Name.
                dict.Add(beltetra.iid.ae(), device.DeviceName);

                foreach (var process in processes.Data)
                {
                    var name = process.Name;

                    if (dict.ContainsKey(name))
                    {
                        var i = 0;

                        while (dict.ContainsKey(string.Format(beltetra.iid.nA(), name, i)))
                        {
                            i++;
                        }

                        name = string.Format(beltetra.iid.nA(), name, i);
                    }

                    // Per-process cells follow the same rule as the other matrices, with the SQL
                    // server kind.
                    dict.Add(name,
                        process.Assets.Any(y => y.ObjectI3D == device.I3D && y.ObjectKind == BradefenObjectKindNumeric.AssetManagemenSQLServer)
                            ? beltetra.iid.CkM()
                            : beltetra.iid.Ba());
                }

                sqlMatrix.Add(row);
            }

            return sqlMatrix;
        }

        /// <summary>
        /// Returns the phone as a Result, so a failed customer lookup comes back as an error value.
        /// </summary>
        private async Task<Result<string>> GetCustomerPhone(int customerI3D)
        {
            // No ConfigureAwait here, so the continuation returns to the captured context.
            var customer = await IoC.Get<ICustomerService>().GetCustomerByI3D(customerI3D);

            // The service's error message is passed on unchanged, and Data is not read when the
            // lookup failed.
            if (customer.IsError) return Result<string>.AsError(customer.Message);

            // The string is turned into a successful Result by an implicit conversion on
            // Result<string>.
            return customer.Data.Phone;
        }
    }
}
