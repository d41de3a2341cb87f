/*
 * Builds tree models of customers that own at least one device, grouped as customer, site, device
 * kind (workstation or server) and device, either as plain nodes or as nodes that each carry a
 * resolved policy. Each public builder selects customers, and the Get…TreeItem methods then
 * descend one level at a time, each passing the node it just made as the parent of the next.
 * FilterTree can then prune the plain tree in place for a search text. In the policy variant,
 * every level looks up the first assignment matching its own customer, site, category or device,
 * and GenerateGlobalTreeData builds the separate root for global assignments.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.ItPlaner;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects;
using Zenvirix.MVVM.Util.Util.Extensions;
using DocuBoard.WPF.Views.WinUpdates.Models;

namespace DocuBoard.WPF.Views.WinUpdates.Helper
{
    public static class WinUpdatesHelper
    {
        #region Оригинальные методы

        /// <summary>
        /// Returns a fixed first entry followed by one node per customer that has devices, and runs
        /// FilterTree only when doSearch is true. When doSearch is false, searchText is ignored.
        /// </summary>
        public static List<CustomerTreeModel> GenerateTreeData(List<CustomerPreviewDTO> customers, List<CustomerSiteDTO> customerSites,
            List<AssetManagementDeviceDTO> devices, string searchText, bool doSearch = false)
        {
            var treeData = new List<CustomerTreeModel>();

            // This entry has a null CustomerI3D and its CustomerSites are never set here, so
            // FilterTree removes it unless its name contains the search text.
            treeData.Add(new CustomerTreeModel
            {
                CustomerName = beltetra.iid.az(),
                CustomerI3D = null
            });

            // Keeps customers whose I3D appears as the CustomerI3D of at least one device,
            // whatever that device's class. Customers with no devices never get a node.
            var customersWithServers = customers
                .Where(cus => devices.Select(dev => dev.CustomerI3D).Contains(cus.I3D))
                .ToList();

            // With no such customer the result holds only the fixed entry, and it is still
            // filtered so the search behaves the same as on a full tree.
            if (!customersWithServers.Any())
            {
                if (doSearch)
                    FilterTree(treeData, searchText);

                return treeData;
            }

            foreach (var customer in customersWithServers)
            {
                var cusSites = customerSites
                    .Where(x => x.CustomerI3D == customer.I3D)
                    .ToList();

                var devicesByCustomer = devices
                    .Where(x => x.CustomerI3D == customer.I3D)
                    .ToList();

                // Customers are added through AddSorted keyed on CustomerName. The fixed first
                // entry was added with a plain Add, so it is not placed by name.
                treeData.AddSorted(GetCustomerTreeItem(customer, cusSites, devicesByCustomer), x => x.CustomerName);
            }

            if (doSearch)
                FilterTree(treeData, searchText);

            return treeData;
        }

        #endregion

        #region Приватные методы

        /// <summary>
        /// Builds one customer node. Devices without a site are gathered under an extra site node,
        /// and real sites appear only when at least one of the customer's devices points to them,
        /// so a site with no devices is left out.
        /// </summary>
        private static CustomerTreeModel GetCustomerTreeItem(CustomerPreviewDTO customer, List<CustomerSiteDTO> customerSites, List<AssetManagementDeviceDTO> devices)
        {
            var customerModel = new CustomerTreeModel
            {
                CustomerI3D = customer.I3D,
                CustomerName = customer.Name,
                CustomerSites = new ObservableCollection<CustomerSiteTreeModel>()
            };

            var devicesWOSite = devices
                .Where(x => !x.CustomerSiteI3D.HasValue)
                .ToList();

            if (devicesWOSite.Any())
            {
                // Calls GetSiteTreeItem without a site, which gives the node a null
                // CustomerSiteI3D and a name from beltetra.iid.BA().
                customerModel.CustomerSites.AddSorted(GetSiteTreeItem(customerModel, devicesWOSite), x => x.CustomerSiteName);
            }

            foreach (var site in customerSites)
            {
                var devsForSite = devices
                    .Where(x => x.CustomerSiteI3D == site.I3D)
                    .ToList();

                if (devsForSite.Any())
                {
                    customerModel.CustomerSites.AddSorted(GetSiteTreeItem(customerModel, devsForSite, site), x => x.CustomerSiteName);
                }
            }

            return customerModel;
        }

        /// <summary>
        /// The devices passed in here already share one CustomerSiteI3D (null for the site-less
        /// node), so the extra site test inside the kind filters keeps the same set. Workstation
        /// kinds are added before server kinds.
        /// </summary>
        private static CustomerSiteTreeModel GetSiteTreeItem(CustomerTreeModel parent, List<AssetManagementDeviceDTO> devices, CustomerSiteDTO site = null)
        {
            var siteI3D = site?.I3D;
            var siteName = site == null ? beltetra.iid.BA() : site.Name;

            var model = new CustomerSiteTreeModel(parent)
            {
                CustomerSiteI3D = siteI3D,
                CustomerSiteName = siteName,
                DeviceKinds = new ObservableCollection<DeviceKindTreeModel>()
            };

            // Only devices whose DeviceClass equals beltetra.iid.Bi() go under the Workstation
            // kind. Those equal to beltetra.iid.BJ() go under Server, and any other class appears
            // under neither kind.
            if (devices.Any(dev => dev.DeviceClass == beltetra.iid.Bi()))
            {
                model.DeviceKinds.Add(GetKindTreeItem(model, DeviceKind.Workstation,
                    devices.Where(dev => dev.CustomerSiteI3D == siteI3D && dev.DeviceClass == beltetra.iid.Bi()).ToList()));
            }

            if (devices.Any(dev => dev.CustomerSiteI3D == siteI3D && dev.DeviceClass == beltetra.iid.BJ()))
            {
                model.DeviceKinds.Add(GetKindTreeItem(model, DeviceKind.Server,
                    devices.Where(dev => dev.DeviceClass == beltetra.iid.BJ()).ToList()));
            }

            return model;
        }

        private static DeviceKindTreeModel GetKindTreeItem(CustomerSiteTreeModel parent, DeviceKind kind, List<AssetManagementDeviceDTO> devices)
        {
            var model = new DeviceKindTreeModel(parent)
            {
                Kind = kind,
                Devices = new ObservableCollection<DeviceTreeModel>()
            };

            foreach (var dev in devices)
            {
                model.Devices.AddSorted(GetDeviceTreeItem(model, dev), x => x.DeviceName);
            }

            return model;
        }

        /// <summary>
        /// The display name falls back in order: ShortName, then LongName, then DNSHostName. For
        /// example, with ShortName "  ", LongName null and DNSHostName "pc01", the result is
        /// "pc01".
        /// </summary>
        private static DeviceTreeModel GetDeviceTreeItem(DeviceKindTreeModel parent, AssetManagementDeviceDTO device)
        {
            return new DeviceTreeModel(parent)
            {
                DeviceI3D = device.I3D,
                DeviceName = !string.IsNullOrWhiteSpace(device.ShortName) ? device.ShortName : (!string.IsNullOrWhiteSpace(device.LongName) ? device.LongName : device.DNSHostName)
            };
        }

        /// <summary>
        /// Prunes bottom-up, keeping a node when its own name or any ancestor's name contains
        /// searchText (invariant culture, case-ignored). Example with search "srv": under customer
        /// "Acme" and site "Main", device "pc02" is dropped and "srv01" stays; if the customer were
        /// named "Srv Corp", nothing under it would be dropped. An empty searchText matches every
        /// string, so nothing is removed.
        /// </summary>
        private static void FilterTree(this List<CustomerTreeModel> treeItems, string searchText)
        {
            if (!treeItems.Any())
                return;

            // Each loop walks a ToList() copy so nodes can be removed from the live collection
            // without breaking the enumeration.
            foreach (var customerItem in treeItems.ToList())
            {
                // A customer without sites can only be kept by its own name.
                if (!customerItem.CustomerSites.EmptyIfNull().Any())
                {
                    if (!customerItem.CustomerName.Contains(searchText, StringComparison.InvariantCultureIgnoreCase) &&
                        !customerItem.CustomerSites.EmptyIfNull().Any())
                    {
                        treeItems.Remove(customerItem);
                    }
                    continue;
                }
                else
                {
                    foreach (var siteItem in customerItem.CustomerSites.ToList())
                    {
                        // A site without kinds survives only when the site name or the customer
                        // name matches.
                        if (!siteItem.DeviceKinds.EmptyIfNull().Any())
                        {
                            if (!siteItem.CustomerSiteName.Contains(searchText, StringComparison.InvariantCultureIgnoreCase) &&
                                !siteItem.DeviceKinds.EmptyIfNull().Any() && !customerItem.CustomerName.Contains(searchText, StringComparison.InvariantCultureIgnoreCase))
                            {
                                customerItem.CustomerSites.Remove(siteItem);
                            }

                            continue;
                        }

                        foreach (var kindItem in siteItem.DeviceKinds.ToList())
                        {
                            // A kind that already has no devices is removed unless the site or
                            // customer name matches.
                            if (!kindItem.Devices.EmptyIfNull().Any())
                            {
                                if (!kindItem.Devices.EmptyIfNull().Any() &&
                                    !siteItem.CustomerSiteName.Contains(searchText, StringComparison.InvariantCultureIgnoreCase) &&
                                    !customerItem.CustomerName.Contains(searchText, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    siteItem.DeviceKinds.Remove(kindItem);
                                }

                                continue;
                            }

                            foreach (var deviceItem in kindItem.Devices.ToList())
                            {
                                // A device stays when its own name, its site's name or its
                                // customer's name matches.
                                if (!deviceItem.DeviceName.Contains(searchText, StringComparison.InvariantCultureIgnoreCase) &&
                                    !siteItem.CustomerSiteName.Contains(searchText, StringComparison.InvariantCultureIgnoreCase) &&
                                    !customerItem.CustomerName.Contains(searchText, StringComparison.InvariantCultureIgnoreCase))
                                {
                                    kindItem.Devices.Remove(deviceItem);
                                }
                            }

                            // After its devices are pruned, a kind that ended up empty is removed
                            // under the same ancestor-name rule.
                            if (!kindItem.Devices.EmptyIfNull().Any() &&
                                !siteItem.CustomerSiteName.Contains(searchText, StringComparison.InvariantCultureIgnoreCase) &&
                                !customerItem.CustomerName.Contains(searchText, StringComparison.InvariantCultureIgnoreCase))
                            {
                                siteItem.DeviceKinds.Remove(kindItem);
                            }
                        }

                        // This check runs after the kind pruning, so a site whose kinds were all
                        // removed is dropped here unless a name matches.
                        if (!siteItem.CustomerSiteName.Contains(searchText, StringComparison.InvariantCultureIgnoreCase) &&
                            !siteItem.DeviceKinds.EmptyIfNull().Any() && !customerItem.CustomerName.Contains(searchText, StringComparison.InvariantCultureIgnoreCase))
                        {
                            customerItem.CustomerSites.Remove(siteItem);
                        }
                    }

                    // Finally the customer goes if none of its sites survived and its own name
                    // does not match.
                    if (!customerItem.CustomerName.Contains(searchText, StringComparison.InvariantCultureIgnoreCase) &&
                        !customerItem.CustomerSites.EmptyIfNull().Any())
                    {
                        treeItems.Remove(customerItem);
                    }
                }
            }
        }

        #endregion

        #region Методы для групповых политик

        /// <summary>
        /// Returns a one-item list: a root with null id and the name from beltetra.iid.az(),
        /// holding a Workstation kind and a Server kind, each with its own global policy.
        /// </summary>
        public static List<CustomerWithPolicyTreeModel> GenerateGlobalTreeData(List<WindowsUpdatePolicyDTO> policies, List<WindowsUpdatePolicyAssignmentDTO> assignments)
        {
            var treeData = new List<CustomerWithPolicyTreeModel>();

            // The global policy comes from the first assignment with IsGlobal set and no
            // DeviceCategory. If there is no such assignment, the ?. gives null and no policy with
            // a non-null I3D matches, so the policy is null.
            var globalPolicy = policies.FirstOrDefault(pol => pol.I3D == assignments.FirstOrDefault(x => x.IsGlobal && !x.DeviceCategory.HasValue)?.PolicyI3D);
            var globalCustomer =
                new CustomerWithPolicyTreeModel(null, beltetra.iid.az(), null, globalPolicy);

            // The same lookup, limited to global assignments for the Workstation category. The
            // next lookup below does the same for Server.
            var workstationPolicy = policies.FirstOrDefault(x => x.I3D == assignments.FirstOrDefault(y => y.IsGlobal && y.DeviceCategory == ChecklistVirtualObjectKind.Workstation)?.PolicyI3D);
            DeviceKindWithPolicyTreeModel globalWorkstations = new DeviceKindWithPolicyTreeModel(globalCustomer, DeviceKind.Workstation, workstationPolicy);
            globalCustomer.DeviceKinds.Add(globalWorkstations);

            var serverPolicy = policies.FirstOrDefault(x => x.I3D == assignments.FirstOrDefault(y => y.IsGlobal && y.DeviceCategory == ChecklistVirtualObjectKind.Server)?.PolicyI3D);
            DeviceKindWithPolicyTreeModel globalServers = new DeviceKindWithPolicyTreeModel(globalCustomer, DeviceKind.Server, serverPolicy);
            globalCustomer.DeviceKinds.Add(globalServers);

            treeData.Add(globalCustomer);

            return treeData;
        }

        /// <summary>
        /// Unlike the plain builder, this adds no fixed first entry, so it returns an empty list
        /// when no customer has devices. The given globalCustomer is handed to every node's
        /// constructor.
        /// </summary>
        public static List<CustomerWithPolicyTreeModel> GenerateTreeData(List<CustomerPreviewDTO> customers, List<CustomerSiteDTO> customerSites,
            List<AssetManagementDeviceDTO> devices, List<WindowsUpdatePolicyDTO> policies, List<WindowsUpdatePolicyAssignmentDTO> assignments, CustomerWithPolicyTreeModel globalCustomer)
        {
            var treeData = new List<CustomerWithPolicyTreeModel>();

            var customersWithServers = customers
                .Where(cus => devices.Select(dev => dev.CustomerI3D).Contains(cus.I3D))
                .ToList();

            if (!customersWithServers.Any())
            {
                return treeData;
            }

            foreach (var customer in customersWithServers)
            {
                var customerSitesOfCustomer = customerSites
                   .Where(x => x.CustomerI3D == customer.I3D)
                   .ToList();

                var devicesOfCustomer = devices
                    .Where(x => x.CustomerI3D == customer.I3D)
                    .ToList();

                treeData.AddSorted(GetCustomerTreeItem(customer, customerSitesOfCustomer, devicesOfCustomer, policies, assignments, globalCustomer), x => x.CustomerName);
            }

            return treeData;
        }

        private static CustomerWithPolicyTreeModel GetCustomerTreeItem(CustomerPreviewDTO customer, List<CustomerSiteDTO> customerSites, List<AssetManagementDeviceDTO> devices, 
            List<WindowsUpdatePolicyDTO> policies, List<WindowsUpdatePolicyAssignmentDTO> assignments, CustomerWithPolicyTreeModel globalCustomer)
        {
            // A customer-level assignment must name this customer and leave site, category and
            // device all empty. Only the first such assignment is used.
            var customerPolicy = policies.FirstOrDefault(x => x.I3D == assignments.FirstOrDefault(b => b.CustomerI3D == customer.I3D && !b.CustomerSiteI3D.HasValue && !b.DeviceCategory.HasValue && !b.DeviceI3D.HasValue)?.PolicyI3D);
            var customerModel = new CustomerWithPolicyTreeModel(customer.I3D, customer.Name, globalCustomer, customerPolicy);

            // Devices without a site again get their own site node, now with a policy lookup of
            // its own.
            var devicesWOSite = devices
                .Where(x => !x.CustomerSiteI3D.HasValue)
                .ToList();

            if (devicesWOSite.Any())
            {
                customerModel.CustomerSites.AddSorted(GetSiteTreeItem(customerModel, devicesWOSite, policies, assignments, globalCustomer), x => x.CustomerSiteName);
            }

            foreach (var site in customerSites)
            {
                var devicesOfSite = devices
                    .Where(x => x.CustomerSiteI3D == site.I3D)
                    .ToList();

                if (devicesOfSite.Any())
                {
                    customerModel.CustomerSites.AddSorted(GetSiteTreeItem(customerModel, devicesOfSite, policies, assignments, globalCustomer, site), x => x.CustomerSiteName);
                }
            }

            return customerModel;
        }

        private static CustomerSiteWithPolicyTreeModel GetSiteTreeItem(CustomerWithPolicyTreeModel parent, List<AssetManagementDeviceDTO> devices, List<WindowsUpdatePolicyDTO> policies, List<WindowsUpdatePolicyAssignmentDTO> assignments, CustomerWithPolicyTreeModel globalCustomer, CustomerSiteDTO site = null)
        {
            var siteI3D = site?.I3D;
            var siteName = site == null ? beltetra.iid.BA() : site.Name;

            // The site match uses siteI3D ?? -1. For the site-less node this only matches
            // assignments whose CustomerSiteI3D is -1, so a customer-level assignment with an
            // empty site never matches here.
            var sitePolicy = policies.FirstOrDefault(x => x.I3D == assignments.FirstOrDefault(b => b.CustomerI3D == parent.CustomerI3D && b.CustomerSiteI3D == (siteI3D ?? -1) && !b.DeviceCategory.HasValue && !b.DeviceI3D.HasValue)?.PolicyI3D);
            var model = new CustomerSiteWithPolicyTreeModel(parent, siteI3D, siteName, globalCustomer, sitePolicy);

            // Kind nodes are chosen and filled exactly as in the plain GetSiteTreeItem, but each
            // one also gets a category policy.
            if (devices.Any(dev => dev.DeviceClass == beltetra.iid.Bi()))
            {
                model.DeviceKinds.Add(GetKindTreeItem(model, DeviceKind.Workstation,
                    devices.Where(dev => dev.CustomerSiteI3D == siteI3D && dev.DeviceClass == beltetra.iid.Bi()).ToList(), policies, assignments, globalCustomer));
            }

            if (devices.Any(dev => dev.CustomerSiteI3D == siteI3D && dev.DeviceClass == beltetra.iid.BJ()))
            {
                model.DeviceKinds.Add(GetKindTreeItem(model, DeviceKind.Server,
                    devices.Where(dev => dev.DeviceClass == beltetra.iid.BJ()).ToList(), policies, assignments, globalCustomer));
            }

            return model;
        }

        private static DeviceKindWithPolicyTreeModel GetKindTreeItem(CustomerSiteWithPolicyTreeModel parent, DeviceKind kind, List<AssetManagementDeviceDTO> devices, List<WindowsUpdatePolicyDTO> policies, List<WindowsUpdatePolicyAssignmentDTO> assignments, CustomerWithPolicyTreeModel globalCustomer)
        {
            // Matches on the grandparent customer's I3D, the site's I3D (or -1 when there is
            // none), the category mapped from kind and an empty DeviceI3D. For example, Server
            // under site 7 of customer 3 needs an assignment with CustomerI3D 3, CustomerSiteI3D
            // 7, category Server and no device.
            var kindPolicy = policies.FirstOrDefault(x => x.I3D == assignments.FirstOrDefault(b => b.CustomerI3D == parent.GetParent().CustomerI3D && b.CustomerSiteI3D == (parent.CustomerSiteI3D ?? -1) && 
                b.DeviceCategory == (kind == DeviceKind.Workstation ? ChecklistVirtualObjectKind.Workstation : ChecklistVirtualObjectKind.Server) && !b.DeviceI3D.HasValue)?.PolicyI3D);
            var model = new DeviceKindWithPolicyTreeModel(parent, kind, globalCustomer, kindPolicy);

            foreach (var dev in devices)
            {
                model.Devices.AddSorted(GetDeviceTreeItem(model, dev, policies, assignments, globalCustomer), x => x.DeviceName);
            }

            return model;
        }

        private static DeviceWithPolicyTreeModel GetDeviceTreeItem(DeviceKindWithPolicyTreeModel parent, AssetManagementDeviceDTO device, List<WindowsUpdatePolicyDTO> policies, List<WindowsUpdatePolicyAssignmentDTO> assignments, CustomerWithPolicyTreeModel globalCustomer)
        {
            // Device policies match only on DeviceI3D, taking the first such assignment regardless
            // of its customer, site or category fields. The name fallback is the same as in the
            // plain GetDeviceTreeItem.
            var devicePolicy = policies.FirstOrDefault(x => x.I3D == assignments.FirstOrDefault(b => b.DeviceI3D == device.I3D)?.PolicyI3D);
            var model = new DeviceWithPolicyTreeModel(parent, device.I3D, !string.IsNullOrWhiteSpace(device.ShortName) ? device.ShortName : (!string.IsNullOrWhiteSpace(device.LongName) ? device.LongName : device.DNSHostName), globalCustomer, devicePolicy);
            return model;
        }

        #endregion
    }
}
