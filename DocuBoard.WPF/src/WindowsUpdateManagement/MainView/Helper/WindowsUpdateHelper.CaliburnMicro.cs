/*
 * Supplies the Windows update management views with stateless helpers. They name devices and build
 * the customer and site tree. They pick the update policy and special product rules that apply to
 * a device, and turn an update's severity categories and matching rules into an approval action or
 * rule setting. They format download sizes and filter update lists. For the context menu they
 * create install jobs, hide history entries and open dialogs and windows. The lookup helpers take
 * plain lists and return values without touching services. The action helpers resolve services,
 * message boxes, window managers and view models through IoC on each call, so they need a
 * configured container.
 */
using Caliburn.Micro;
using Bradefen.Controls;
using Bradefen.Core.Extensions;
using Bradefen.Interfaces.DocuBoard.Device;
using Bradefen.Interfaces.ItPlaner;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.WindowsUpdates;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.DeviceUpdateSettings;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.DeviceUpdateSettings.SetRebootSettings;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.ContentViews.SpecialProductSettings.SpecialProductSettingManagement;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.InformationView;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Models.History;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Models.WinUpdate;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Tree;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Data.WebServices.Monitoring;
using TaldaLia.Bradefen.WebServices.Core;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.LAN;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Offers;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Helper
{
    /// <summary>
    /// All members are static and keep no fields, so calls do not depend on one another and results
    /// come only from the arguments and what IoC returns.
    /// </summary>
    public static class WindowsUpdateHelper
    {
        #region Public
        /// <summary>
        /// Falls back field by field and returns the first one that is not null, empty or
        /// whitespace. For example, ShortName "  " and LongName "PC-01" give "PC-01". When all four
        /// are blank it returns an empty string, and a null device throws on the first property
        /// access.
        /// </summary>
        public static string GetDeviceName(AssetManagementDeviceDTO device)
        {
            if (!string.IsNullOrWhiteSpace(device.ShortName))
            {
                return device.ShortName;
            }
            if (!string.IsNullOrWhiteSpace(device.LongName))
            {
                return device.LongName;
            }
            if (!string.IsNullOrWhiteSpace(device.DNSHostName))
            {
                return device.DNSHostName;
            }
            if (!string.IsNullOrWhiteSpace(device.SystemProductName))
            {
                return device.SystemProductName;
            }
            return "";
        }

        /// <summary>
        /// Builds one root node per customer, sorted by Name. Each root gets a localized
        /// placeholder site node first and then the customer's own sites. When doSearch is false,
        /// searchText is ignored and the full tree is returned.
        /// </summary>
        public static List<TreeItemViewModel> GenerateTreeData(
            List<CustomerPreviewDTO> customers,
            List<CustomerSiteDTO> customerSites,
            string searchText,
            bool doSearch = false)
        {
            var result = new List<TreeItemViewModel>();

            foreach (var customer in customers.OrderBy(x => x.Name))
            {
                WinUpdateCustomerTreeItemModel customerTreeItem = IoC.Get<WinUpdateCustomerTreeItemModel>().Initialize(customer);
                // The placeholder site carries the customer's I3D and the localized label, so the
                // tree can show the customer's devices that have no site under a node of their
                // own.
                WinUpdateCustomerSiteTreeItemModel customerSiteTreeItem = IoC.Get<WinUpdateCustomerSiteTreeItemModel>().Initialize(new CustomerSiteDTO()
                {
                    Name = LocalizedStrings.MonCheckNoCustomerSiteTreeItemViewModel_OhneStandort,
                    CustomerI3D = customer.I3D
                });

                // The placeholder goes in with plain Add before any real site. The real sites go
                // in through AddSorted keyed on DisplayText.
                customerTreeItem.Children.Add(customerSiteTreeItem);

                // Sites are matched to customers only by CustomerI3D, so a site whose customer is
                // not in the customer list never appears in the tree.
                List<CustomerSiteDTO> customerSitesFromCustomer = customerSites.Where(x => x.CustomerI3D == customer.I3D).ToList();

                foreach (var customerSite in customerSitesFromCustomer.OrderBy(x => x.Name))
                {
                    customerTreeItem.Children.AddSorted(
                        IoC.Get<WinUpdateCustomerSiteTreeItemModel>().Initialize(customerSite),
                        x => x.DisplayText);
                }

                result.Add(customerTreeItem);
            }

            // Pruning runs only after the whole tree is built, because FilterTree checks parent
            // and child texts together.
            if (doSearch)
            {
                FilterTree(result, searchText);
            }

            return result;
        }

        /// <summary>
        /// Prunes the tree in place, using case-insensitive substring matching through ToLower. It
        /// loops over ToList copies so it can remove nodes from the live collections while
        /// iterating. An empty searchText is contained in every text, so nothing is removed, and a
        /// null searchText throws at ToLower.
        /// </summary>
        private static void FilterTree(this List<TreeItemViewModel> treeItems, string searchText)
        {

            foreach (var customer in treeItems.ToList())
            {
                foreach (var item in customer.Children.ToList())
                {
                    // A site stays if its own text matches, if it has children, or if its
                    // customer's text matches. With search "berlin", customer "Acme" keeps site
                    // "Berlin" and loses "Hamburg". With search "acme", both sites stay.
                    if (!item.DisplayText.ToLower().Contains(searchText.ToLower()) && item.Children.IsEmpty() && !item.Parent.DisplayText.ToLower().Contains(searchText.ToLower()))
                    {
                        customer.Children.Remove(item);
                    }
                }

                // Runs after the customer's sites are pruned, so a customer whose name does not
                // match survives only while at least one site is left under it.
                if (!customer.DisplayText.ToLower().Contains(searchText.ToLower()) && customer.Children.IsEmpty())
                {
                    treeItems.Remove(customer);
                }
            }
        }

        /// <summary>
        /// With zero or one category it returns that category's severity as is, or Unspecified for
        /// an empty list. With two or more it returns the highest severity present, ranked
        /// Critical, Important, Moderate, Low. If none of these four appears, it returns
        /// Unspecified. For example, [Low, Critical, Moderate] gives Critical. A null list throws
        /// on Count.
        /// </summary>
        public static WindowsUpdatesMsrcSeverityEnum GetSeverity(List<AssetManagementWindowsUpdateCategoryDTO> categories)
        {
            if (categories.Count < 2)
            {
                return categories.FirstOrDefault()?.MsrcSeverity ?? WindowsUpdatesMsrcSeverityEnum.Unspecified;
            }

            // Unspecified, Low, Moderate, Important or Critical
            if (categories.Where(sev => sev.MsrcSeverity == WindowsUpdatesMsrcSeverityEnum.Critical).ToList().Count < 1)
            {
                if (categories.Where(sev => sev.MsrcSeverity == WindowsUpdatesMsrcSeverityEnum.Important).ToList().Count < 1)
                {
                    if (categories.Where(sev => sev.MsrcSeverity == WindowsUpdatesMsrcSeverityEnum.Moderate).ToList().Count < 1)
                    {
                        if (categories.Where(sev => sev.MsrcSeverity == WindowsUpdatesMsrcSeverityEnum.Low).ToList().Count < 1)
                        {
                            return WindowsUpdatesMsrcSeverityEnum.Unspecified;
                        }
                        else
                        {
                            return WindowsUpdatesMsrcSeverityEnum.Low;
                        }
                    }
                    else
                    {
                        return WindowsUpdatesMsrcSeverityEnum.Moderate;
                    }
                }
                else
                {
                    return WindowsUpdatesMsrcSeverityEnum.Important;
                }
            }
            else
            {
                return WindowsUpdatesMsrcSeverityEnum.Critical;
            }
        }

        /// <summary>
        /// Tries the candidates in a fixed order and returns the first hit. First comes a policy
        /// for this exact device, then site policies for the device class, then site policies
        /// without a category, then customer policies without a site, and last the global class
        /// policies stored with CustomerI3D -1. It returns null when nothing matches, so callers
        /// must handle a missing policy.
        /// </summary>
        public static AssetManagementWindowsUpdateDevicePolicyDTO GetPolicy(
            AssetManagementDeviceDTO device,
            List<AssetManagementWindowsUpdateDevicePolicyDTO> allPolicies)
        {
            // Only the exact-device step uses this value. A device without a site matches a device
            // policy only when that policy's CustomerSiteI3D is -1. The later steps compare the
            // device's CustomerSiteI3D directly, and because lifted equality treats null == null
            // as true, a siteless device matches customer policies that also have no site there.
            int policyCustomerSiteI3D = device.CustomerSiteI3D ?? -1;

            // Policy vorhanden für Device, Standort und Kunde
            if (allPolicies.FirstOrDefault(x => x.DeviceI3D == device.I3D
                && x.CustomerSiteI3D == policyCustomerSiteI3D
                && x.CustomerI3D == device.CustomerI3D) != null)
            {
                // Runs the same query again to return it. If the list holds several matches,
                // FirstOrDefault returns the earliest one in list order, for this step and every
                // later one.
                return allPolicies.FirstOrDefault(x => x.DeviceI3D == device.I3D
                && x.CustomerSiteI3D == policyCustomerSiteI3D
                && x.CustomerI3D == device.CustomerI3D);
            }

            // Filtern nach clientspezifischen Regeln
            if (device.DeviceClass == AssetManagementDeviceClassType.Desktop)
            {
                // Applies only to Desktop devices. It takes a site-wide Workstation policy of the
                // device's customer and site, and skips policies bound to a single device.
                var policiesCustomerAndSite = allPolicies.FirstOrDefault(x => x.CustomerI3D == device.CustomerI3D
                    && x.CustomerSiteI3D == device.CustomerSiteI3D
                    && x.DeviceCategory == ChecklistVirtualObjectKind.Workstation && x.DeviceI3D == null);
                if (policiesCustomerAndSite != null)
                {
                    return policiesCustomerAndSite;
                }
            }

            // Filtern nach serverspezifischen Regeln
            if (device.DeviceClass == AssetManagementDeviceClassType.Server)
            {
                // Mirrors the Desktop step for Server devices, using the Server category.
                var policiesCustomerAndSite = allPolicies.FirstOrDefault(x => x.CustomerI3D == device.CustomerI3D
                    && x.CustomerSiteI3D == device.CustomerSiteI3D
                    && x.DeviceCategory == ChecklistVirtualObjectKind.Server && x.DeviceI3D == null);
                if (policiesCustomerAndSite != null)
                {
                    return policiesCustomerAndSite;
                }
            }

            // Filtern nach kunden- und standortspezifischen Regeln ohne Gerätekategorie
            if (allPolicies.FirstOrDefault(x => x.CustomerI3D == device.CustomerI3D
                && x.CustomerSiteI3D == device.CustomerSiteI3D
                && x.DeviceCategory == null && x.DeviceI3D == null) != null)
            {
                // Device classes other than Desktop and Server skip the category steps above, so
                // for them this is the first step after the exact-device match.
                var policiesCustomerAndSite = allPolicies.FirstOrDefault(x => x.CustomerI3D == device.CustomerI3D
                && x.CustomerSiteI3D == device.CustomerSiteI3D
                && x.DeviceCategory == null && x.DeviceI3D == null);
                return policiesCustomerAndSite;
            }

            // Policy ohne Standort und Device
            if (allPolicies.FirstOrDefault(x => x.CustomerI3D == device.CustomerI3D
                && x.CustomerSiteI3D == null
                && x.DeviceI3D == null) != null)
            {
                // This step does not check DeviceCategory. Any customer-wide policy without a site
                // and without a device can match, whatever its category.
                var policiesCustomerAndSite = allPolicies.FirstOrDefault(x => x.CustomerI3D == device.CustomerI3D
                && x.CustomerSiteI3D == null
                && x.DeviceI3D == null);
                return policiesCustomerAndSite;
            }

            // The global fallbacks are keyed by CustomerI3D -1 with no site. They exist only per
            // category, so other device classes can never reach them.
            if (device.DeviceClass == AssetManagementDeviceClassType.Desktop)
            {
                // Filtern nach clientspezifischen Regeln
                if (allPolicies.FirstOrDefault(x => x.CustomerI3D == -1 && x.CustomerSiteI3D == null && x.DeviceCategory == ChecklistVirtualObjectKind.Workstation && x.DeviceI3D == null) != null)
                {
                    return allPolicies.FirstOrDefault(x => x.CustomerI3D == -1 && x.CustomerSiteI3D == null && x.DeviceCategory == ChecklistVirtualObjectKind.Workstation && x.DeviceI3D == null);
                }
            }

            if (device.DeviceClass == AssetManagementDeviceClassType.Server)
            {
                // Filtern nach serverspezifischen Regeln
                if (allPolicies.FirstOrDefault(x => x.CustomerI3D == -1 && x.CustomerSiteI3D == null && x.DeviceCategory == ChecklistVirtualObjectKind.Server && x.DeviceI3D == null) != null)
                {
                    return allPolicies.FirstOrDefault(x => x.CustomerI3D == -1 && x.CustomerSiteI3D == null && x.DeviceCategory == ChecklistVirtualObjectKind.Server && x.DeviceI3D == null);
                }
            }

            // No matching policy at any level gives null.
            return null;
        }

        /// <summary>
        /// Returns every rule in priority order: device, site, customer without site, generic.
        /// Nothing is deduplicated. A rule can appear in several groups, and a device without a
        /// site gets no rules in the site group.
        /// </summary>
        public static List<AssetManagementWindowsUpdateSpecialProductSettingsDTO> GetSpecialProductsForDevice(
            AssetManagementDeviceDTO device,
            List<AssetManagementWindowsUpdateSpecialProductSettingsDTO> allSpecialProducts)
        {
            var prioritizedSpecialProducts = new List<AssetManagementWindowsUpdateSpecialProductSettingsDTO>();

            // Device rules are matched only on DeviceI3D, without checking the rule's customer or
            // site.
            var specialProductsWithDevice = allSpecialProducts.Where(x => x.DeviceI3D == device.I3D).ToList();
            // When the device has no site, no rule matches here. Rules of other devices at the
            // site are skipped.
            var specialProductsWithSite = allSpecialProducts.Where(x => x.CustomerSiteI3D != null && x.CustomerSiteI3D == device.CustomerSiteI3D
                && (x.DeviceI3D == null || x.DeviceI3D == device.I3D)).ToList();
            // This filter does not look at DeviceI3D. Customer rules without a site are included
            // even when they name another device of the same customer.
            var specialProductsWithCustomerAndNoSite = allSpecialProducts.Where(x => x.CustomerI3D == device.CustomerI3D && x.CustomerSiteI3D == null).ToList();
            // Generic rules likewise ignore DeviceI3D. Rules without customer and site are
            // returned to every device.
            var specialProductsWithNoCustomerOrSite = allSpecialProducts.Where(x => x.CustomerI3D == null && x.CustomerSiteI3D == null).ToList();

            // The order of these AddRange calls is the priority order the summary describes.
            // Changing it changes which rule callers see first.
            prioritizedSpecialProducts.AddRange(specialProductsWithDevice);
            prioritizedSpecialProducts.AddRange(specialProductsWithSite);
            prioritizedSpecialProducts.AddRange(specialProductsWithCustomerAndNoSite);
            prioritizedSpecialProducts.AddRange(specialProductsWithNoCustomerOrSite);

            return prioritizedSpecialProducts;
        }

        /// <summary>
        /// Uses the same ranking as GetSeverity for lists of any length and returns the policy's
        /// approval setting for the highest severity present. Categories that are only Unspecified,
        /// or an empty list, fall through to AutoUpdateApproval.Other. For example, [Moderate, Low]
        /// gives AutoUpdateApproval.Moderate. The result may itself be null when the policy leaves
        /// that level unset, and a null policy throws.
        /// </summary>
        public static WindowsUpdatesActionKindEnum? GetPolicyAction(AssetManagementWindowsUpdateDevicePolicyDTO policy, List<AssetManagementWindowsUpdateCategoryDTO> categories)
        {
            if (categories.FirstOrDefault(x => x.MsrcSeverity == WindowsUpdatesMsrcSeverityEnum.Critical) != null)
            {
                return policy.AutoUpdateApproval.Critical;
            }
            else if (categories.FirstOrDefault(x => x.MsrcSeverity == WindowsUpdatesMsrcSeverityEnum.Important) != null)
            {
                return policy.AutoUpdateApproval.Important;
            }
            else if (categories.FirstOrDefault(x => x.MsrcSeverity == WindowsUpdatesMsrcSeverityEnum.Moderate) != null)
            {
                return policy.AutoUpdateApproval.Moderate;
            }
            else if (categories.FirstOrDefault(x => x.MsrcSeverity == WindowsUpdatesMsrcSeverityEnum.Low) != null)
            {
                return policy.AutoUpdateApproval.Low;
            }
            else
            {
                return policy.AutoUpdateApproval.Other;
            }
        }
        
        /// <summary>
        /// Decides one update against the given rules. It returns Always as soon as any matching
        /// rule in any group says Always. Otherwise it returns Never if a matching rule says Never
        /// or Turn, and null if no rule matches or none sets a checked field. It never returns
        /// Turn.
        /// </summary>
        public static WindowsUpdateSpecialProductSettingsEnum? GetSpecialProductSettings(
            AssetManagementWindowsUpdateDTO update,
            List<AssetManagementWindowsUpdateSpecialProductSettingsDTO> specialProducts,
            AssetManagementDeviceDTO device)
        {
            // No rules at all ends with null before any update data is read.
            if (!specialProducts.EmptyIfNull().Any())
            {
                return null;
            }
            // Holds the result while the groups are checked. It only ever receives Never, so it
            // stays either null or Never until the return.
            WindowsUpdateSpecialProductSettingsEnum? onlyUpdateVeto = null;
            var kbArticleGUIDsFromUpdate = new List<string>();
            var categoryGUIDsFromUpdate = new List<string>();

            // Kategorie und KB-Artikel GUIDs pro Update holen welche für Special Product Analyse verwendet werden
            foreach (string kbGUID in update.KBArticles.EmptyIfNull().Select(x => x.KBArticleGUID))
            {
                kbArticleGUIDsFromUpdate.Add(kbGUID);
            }

            foreach (string categoryGUID in update.Categories.EmptyIfNull().Select(x => x.CategoryGUID))
            {
                categoryGUIDsFromUpdate.Add(categoryGUID);
            }

            // A rule applies when any of four tests passes: its UpdateGUID equals the update's,
            // its KBArticleGUID is one of the update's KB GUIDs, its CategoryGUID is one of the
            // update's category GUIDs, or its non-blank TitleFilter appears case-insensitively in
            // the title. The title test runs only when the first three fail and the filter is not
            // blank, and a null Title then throws.
            var specialProductsFromUpdate = specialProducts.EmptyIfNull().Where(x => x.UpdateGUID == update.UpdateGUID
                || kbArticleGUIDsFromUpdate.EmptyIfNull().Contains(x.KBArticleGUID)
                || categoryGUIDsFromUpdate.EmptyIfNull().Contains(x.CategoryGUID)
                || (!string.IsNullOrWhiteSpace(x.TitleFilter) && update.Title.ToLower().Contains(x.TitleFilter.ToLower()))).ToList();

            if (specialProductsFromUpdate.Any())
            {
                // The groups are built only from which fields are set, not by comparing them with
                // the device. The caller's list therefore decides which rules apply to this
                // device, for example the list from GetSpecialProductsForDevice.
                var specialProductsWithDevice = specialProductsFromUpdate.EmptyIfNull().Where(x => x.DeviceI3D != null).ToList();
                // The groups overlap. A rule with a device and a site is checked in both the
                // device group and the site group, and a rule with a device but no customer or
                // site also falls into the generic group.
                var specialProductsWithCustomerAndSite = specialProductsFromUpdate.EmptyIfNull().Where(x => x.CustomerSiteI3D != null).ToList();
                var specialProductsWithCustomer = specialProductsFromUpdate.EmptyIfNull().Where(x => x.CustomerI3D != null && x.CustomerSiteI3D == null).ToList();
                var specialProductsGeneric = specialProductsFromUpdate.EmptyIfNull().Where(x => x.CustomerI3D == null && x.CustomerSiteI3D == null).ToList();

                // Specialproducts mit Device im Kunden im Standort
                if (specialProductsWithDevice.EmptyIfNull().Any())
                {
                    // Always
                    if (specialProductsWithDevice.Any(x => x.Settings == WindowsUpdateSpecialProductSettingsEnum.Always))
                    {
                        // Always from a device rule ends the evaluation at once, and the lower
                        // groups are not read.
                        return WindowsUpdateSpecialProductSettingsEnum.Always;
                    }

                    // Veto
                    if (specialProductsWithDevice.Any(x => x.Settings == WindowsUpdateSpecialProductSettingsEnum.Never))
                    {
                        // Never is only recorded, not returned, so a later group can still return
                        // Always.
                        onlyUpdateVeto = WindowsUpdateSpecialProductSettingsEnum.Never;
                    }

                    // Veto wenn kein Always im Device ist
                    if (specialProductsWithDevice.Any(x => x.Settings == WindowsUpdateSpecialProductSettingsEnum.Turn) && onlyUpdateVeto != WindowsUpdateSpecialProductSettingsEnum.Always)
                    {
                        // Turn does not mean Always here. It sets Never only when nothing is set
                        // yet.
                        onlyUpdateVeto ??= WindowsUpdateSpecialProductSettingsEnum.Never;
                    }
                }

                // Site rules carry per-class settings on top of the shared Settings field. A
                // Desktop reads WorkstationSettings, and every other class, not only Server, reads
                // ServerSettings.
                if (specialProductsWithCustomerAndSite.EmptyIfNull().Any())
                {
                    // Always
                    if (device.DeviceClass == AssetManagementDeviceClassType.Desktop && specialProductsWithCustomerAndSite.Any(x => x.WorkstationSettings == WindowsUpdateSpecialProductSettingsEnum.Always)
                        || (device.DeviceClass != AssetManagementDeviceClassType.Desktop && specialProductsWithCustomerAndSite.Any(x => x.ServerSettings == WindowsUpdateSpecialProductSettingsEnum.Always)))
                    {
                        // For example, a server with a matching site rule whose ServerSettings is
                        // Always gets Always here, even if a device rule already set Never.
                        return WindowsUpdateSpecialProductSettingsEnum.Always;
                    }

                    // Veto 
                    if (device.DeviceClass == AssetManagementDeviceClassType.Desktop && specialProductsWithCustomerAndSite.Any(x => x.WorkstationSettings == WindowsUpdateSpecialProductSettingsEnum.Never)
                        || (device.DeviceClass != AssetManagementDeviceClassType.Desktop && specialProductsWithCustomerAndSite.Any(x => x.ServerSettings == WindowsUpdateSpecialProductSettingsEnum.Never)))
                    {
                        // A class-specific Never at site level is recorded like a device-level
                        // Never.
                        onlyUpdateVeto = WindowsUpdateSpecialProductSettingsEnum.Never;
                    }

                    // Veto wenn kein Always im Kunden vorhanden ist
                    if (device.DeviceClass == AssetManagementDeviceClassType.Desktop && specialProductsWithCustomerAndSite.Any(x => x.WorkstationSettings == WindowsUpdateSpecialProductSettingsEnum.Turn)
                        || (device.DeviceClass != AssetManagementDeviceClassType.Desktop && specialProductsWithCustomerAndSite.Any(x => x.ServerSettings == WindowsUpdateSpecialProductSettingsEnum.Turn)))
                    {
                        // Since the recorded value is never Always, this check does not change the
                        // outcome here.
                        if (onlyUpdateVeto != WindowsUpdateSpecialProductSettingsEnum.Always)
                        {
                            // Turn at site level sets Never only if the result is still null.
                            onlyUpdateVeto ??= WindowsUpdateSpecialProductSettingsEnum.Never;
                        }
                    }

                    // Always
                    if (specialProductsWithCustomerAndSite.Any(x => x.Settings == WindowsUpdateSpecialProductSettingsEnum.Always))
                    {
                        // After the class-specific fields, the shared Settings field of the same
                        // site rules can still return Always.
                        return WindowsUpdateSpecialProductSettingsEnum.Always;
                    }

                    // Veto
                    if (specialProductsWithCustomerAndSite.Any(x => x.Settings == WindowsUpdateSpecialProductSettingsEnum.Never))
                    {
                        // A shared Never at site level is recorded and does not stop the later
                        // groups.
                        onlyUpdateVeto = WindowsUpdateSpecialProductSettingsEnum.Never;
                    }

                    // Veto wenn kein Always im Standort vorhanden ist
                    if (specialProductsWithCustomerAndSite.Any(x => x.Settings == WindowsUpdateSpecialProductSettingsEnum.Turn) && onlyUpdateVeto != WindowsUpdateSpecialProductSettingsEnum.Always)
                    {
                        // Turn in the shared field behaves as in the device group.
                        onlyUpdateVeto ??= WindowsUpdateSpecialProductSettingsEnum.Never;
                    }
                }

                // Customer rules without a site only check the shared Settings field and ignore
                // the per-class fields.
                if (specialProductsWithCustomer.EmptyIfNull().Any())
                {
                    // Specialproducts mit Device im Kunden und kein Standort undefiniert                    
                    if (specialProductsWithCustomer.Any(x => x.Settings == WindowsUpdateSpecialProductSettingsEnum.Always))
                    {
                        // Always from a customer rule wins over any Never or Turn recorded by the
                        // device or site groups.
                        return WindowsUpdateSpecialProductSettingsEnum.Always;
                    }

                    // Veto 
                    if (specialProductsWithCustomer.Any(x => x.Settings == WindowsUpdateSpecialProductSettingsEnum.Never))
                    {
                        // Never from a customer rule is recorded and evaluation moves on to the
                        // generic group.
                        onlyUpdateVeto = WindowsUpdateSpecialProductSettingsEnum.Never;
                    }

                    // Veto wenn kein Always im Kunden vorhanden ist
                    if (specialProductsWithCustomer.Any(x => x.Settings == WindowsUpdateSpecialProductSettingsEnum.Turn) && onlyUpdateVeto != WindowsUpdateSpecialProductSettingsEnum.Always)
                    {
                        // Turn from a customer rule sets Never only when no earlier group set
                        // anything.
                        onlyUpdateVeto ??= WindowsUpdateSpecialProductSettingsEnum.Never;
                    }
                }

                // Generic rules have neither customer nor site and are checked last.
                if (specialProductsGeneric.EmptyIfNull().Any())
                {
                    // Always
                    if (specialProductsGeneric.Any(x => x.Settings == WindowsUpdateSpecialProductSettingsEnum.Always))
                    {
                        // A generic Always still wins over any Never or Turn recorded from the
                        // device, site or customer rules.
                        return WindowsUpdateSpecialProductSettingsEnum.Always;
                    }

                    // Veto
                    if (specialProductsGeneric.Any(x => x.Settings == WindowsUpdateSpecialProductSettingsEnum.Never))
                    {
                        // Never from a generic rule is recorded as the result.
                        onlyUpdateVeto = WindowsUpdateSpecialProductSettingsEnum.Never;
                    }

                    // Veto wenn kein Always im Specialproducts ist
                    if (specialProductsGeneric.Any(x => x.Settings == WindowsUpdateSpecialProductSettingsEnum.Turn) && onlyUpdateVeto != WindowsUpdateSpecialProductSettingsEnum.Always)
                    {
                        // Turn from a generic rule sets Never only if the result is still null.
                        onlyUpdateVeto ??= WindowsUpdateSpecialProductSettingsEnum.Never;
                    }
                }
            }

            // Reached when no group returned Always, so the value is Never or null.
            return onlyUpdateVeto;
        }

        /// <summary>
        /// Takes a size and the index of its current unit, where 0 is bytes, and always divides
        /// once before looking at the value. A byte count therefore shows at least in KB. For
        /// example, 5,242,880 with unit 0 gives 5120 at unit 1, recurses, and yields "5 MB". A size
        /// of 500 gives "0.5 KB", and exactly 1,048,576 bytes stays "1024 KB" because the check
        /// uses a strict greater-than.
        /// </summary>
        public static string SetDownloadSize(decimal size, int unit)
        {
            size = size / 1024;
            unit++;
            if (size > 1024)
            {
                // Keeps dividing until the value is at most 1024. Each step raises the unit index
                // by one, so very large sizes pass index 3 and are all labeled TB.
                return SetDownloadSize(size, unit);
            }
            else
            {
                // Math.Round on a decimal rounds to even by default, so 0.25 becomes 0.2.
                // String.Format uses the current culture, so the decimal separator can be a comma.
                size = Math.Round(size, 1);
                return String.Format("{0} {1}", size, GetFileUnit(unit));
            }
        }

        /// <summary>
        /// Maps indexes 0 to 3 to B, KB, MB and GB. Every other index, negative ones included,
        /// falls to the default and gives "TB".
        /// </summary>
        private static string GetFileUnit(int unit)
        {
            switch (unit)
            {
                case 0:
                    return "B";
                case 1:
                    return "KB";
                case 2:
                    return "MB";
                case 3:
                    return "GB";
                default:
                    return "TB";
            }
        }
        #endregion

        #region WindowsUpdateInformationViewModel ContextMenu
                
        /// <summary>
        /// Returns the updates that fall into at least one of the switched-on categories, each
        /// update at most once. The branches are chained with else-if, so an update is added by the
        /// first category it matches. Updates whose Status is Idle are dropped before any category
        /// check unless showUpdatesWithPendingInstall is set.
        /// </summary>
        public static List<WinUpdateInformationModel> FilterUpdates(
            List<WinUpdateInformationModel> updates,                                   
            bool showUpdatesWithAutomatedInstall,
            bool showUpdatesWithManualInstall,
            bool showIgnoredUpdates,
            bool showUpdatesWithPendingInstall,
            bool showUpdatesWithoutManagedSettings)
        {
            var result = new List<WinUpdateInformationModel>();
            var updatesToFilter = showUpdatesWithPendingInstall ? updates : updates.Where(x => x.Status != UpdateInstallationJobStateEnum.Idle).ToList();

            foreach (var update in updatesToFilter)
            {
                // Automated install means a special product setting of Turn, or, without a special
                // product, the policy action ApproveInstallNonInteractive. HasSpecialProduct
                // decides which of the two values is read.
                if (showUpdatesWithAutomatedInstall
                && update.PolicyActive == true
                && (update.HasSpecialProduct == true && update.SpecialProductSettings == WindowsUpdateSpecialProductSettingsEnum.Turn
                    || update.HasSpecialProduct == false && update.PolicyAction == WindowsUpdatesActionKindEnum.ApproveInstallNonInteractive))
                {
                    result.Add(update);
                }
                else
                if (showUpdatesWithManualInstall
                && update.PolicyActive == true
                && (update.HasSpecialProduct == true && update.SpecialProductSettings == WindowsUpdateSpecialProductSettingsEnum.Never
                    || update.HasSpecialProduct == false && update.PolicyAction == WindowsUpdatesActionKindEnum.ApproveDetect))
                {
                    result.Add(update);
                }
                else
                if (showIgnoredUpdates
                && update.PolicyActive == true
                && (update.HasSpecialProduct == true && update.SpecialProductSettings == WindowsUpdateSpecialProductSettingsEnum.Always
                    || update.HasSpecialProduct == false && update.PolicyAction == WindowsUpdatesActionKindEnum.Decline))
                {
                    result.Add(update);
                }
                else
                if (showUpdatesWithoutManagedSettings
                && update.PolicyActive == false)
                {
                    result.Add(update);
                }
            }

            return result;
        }

        public static async Task SetUpdateHistoryToInActive(
            ObservableCollection<WindowsUpdateHistoryWithTimelineModel> histories,
            IAssetManagementWindowsUpdateService windowsUpdateService,
            IMessageManager messageManager,
            string loadingMessage)
        {
            // Reloads only the still-visible history entries for the given update GUIDs and
            // devices, from the start of 2018 up to now. Those matching a given pair of update and
            // device are then marked hidden and saved in one call.
            Result<List<AssetManagementWindowsUpdateHistoryDTO>> result = await windowsUpdateService
                .GetWindowsUpdateHistoryByFilter(new AssetManagementWindowsUpdateHistoryFilter()
                {
                    IsHidden = false,
                    UpdateGUIDs = histories.Select(x => x.History.UpdateGUID).ToList(),
                    DeviceI3Ds = histories.Select(x => x.History.DeviceI3D).ToList(),
                    ToDate = DateTime.Now,
                    FromDate = new DateTime(2018, 1, 1)
                });

            // A failed load shows the service message in an error box and returns, so nothing is
            // hidden or saved.
            if (result.IsError)
            {
                messageManager.ShowError(string.Format(LocalizedStrings.WindowsUpdateHelper_SetUpdateHistoryToInActive_Beim_Laden_der_Historieneinträge_ist_folgender_Fehler_aufgetreten__0__1_, Environment.NewLine, result.Message), LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            loadingMessage = LocalizedStrings.WindowsUpdateHelper_SetUpdateHistoryToInActive_Setze_Einträge_auf_inaktiv____;
            // The filter sends update GUIDs and device I3Ds as two separate lists, so the service
            // can also return entries that combine a GUID of one selected entry with the device of
            // another.
            List<AssetManagementWindowsUpdateHistoryDTO> historiesWithInActiveUpdates = result.Data
                .Where(x => histories.Any(h => h.History.UpdateGUID == x.UpdateGUID && h.History.DeviceI3D == x.DeviceI3D)).ToList();
            // Sets the flag on the DTOs returned by the load, and these same objects are then
            // passed to the save call.
            historiesWithInActiveUpdates.ForEach(x => x.IsHidden = true);

            loadingMessage = LocalizedStrings.WindowsUpdateHelper_SetUpdateHistoryToInActive_Speichere_inaktiv_gesetze_Historieneinträge____;
            // The save runs even when no loaded entry matched, in which case an empty list is
            // sent.
            Result<List<AssetManagementWindowsUpdateHistoryDTO>> saveResult = await windowsUpdateService.SaveOrUpdateWindowsUpdateHistories(historiesWithInActiveUpdates);

            // Only the save result decides whether the user sees the error box or the success
            // message.
            if (saveResult.IsError)
            {
                messageManager.ShowError(string.Format(LocalizedStrings.WindowsUpdateHelper_SetUpdateHistoryToInActive_Beim_Speichern_der_Historieneinträge_ist_folgender_Fehler_aufgetreten__0__1_, Environment.NewLine, saveResult.Message), LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            messageManager.Show(LocalizedStrings.WindowsUpdateHelper_SetUpdateHistoryToInActive_Die_Historieneinträge_wurden_erfolgreich_gespeichert_, LocalizedStrings.WindowsUpdateHelper_SetUpdateHistoryToInActive_Speichern_erfolgreich, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        public static async Task SetUpdatesToInstall(ObservableCollection<WinUpdateInformationModel> updates,
            List<AssetManagementWindowsUpdateJobDTO> jobs = null)
        {
            // Resolved before any prompt, so the reboot settings chosen in its dialog can be read
            // later when the jobs are built.
            SetRebootSettingsViewModel viewModel = IoC.Get<SetRebootSettingsViewModel>();
            List<AssetManagementWindowsUpdateJobDTO> newUpdateJobs = new List<AssetManagementWindowsUpdateJobDTO>();

            bool restartResult = false;
            bool restartConfigurationResult = false;

            // Check, ob aktuell noch nicht bereits ausgeführte Updates vorhanden sind
            Result<List<AssetManagementWindowsUpdateJobDTO>> currentUpdateResult = await IoC.Get<IAssetManagementWindowsUpdateService>().GetWindowsUpdateJobByFilter(new WindowsUpdateJobFilter());
            // If the existing jobs cannot be loaded, the method returns without any message and
            // creates no jobs.
            if (currentUpdateResult.IsError)
            {
                return;
            }

            List<AssetManagementWindowsUpdateJobDTO> currentUpdateJobs = currentUpdateResult.Data;

            // Nur Updates, welche in DocuBoardDB keinen Status == UpdateInstallationJobStateEnum.Idle haben
            List<WinUpdateInformationModel> updatesToInstall = GetUpdatesToInstall(updates, currentUpdateJobs);
            // Ends silently when every selected update is excluded by GetUpdatesToInstall, before
            // the user is asked anything.
            if (!updatesToInstall.Any())
            {
                return;
            }

            // Frage ob neustart gewünscht
            restartResult = IoC.Get<IMessageManager>().Show(LocalizedStrings.DeviceUpdateSettingsViewModel_SetUpdateToInstantInstallcs_WollenSieDasGeraetNachInstallationNeuStarten, LocalizedStrings.WindowsUpdateHelper_SetUpdateToInstantInstall_Neustart,
                MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;

            if (restartResult)
            {
                var windowSettings = WindowSettings.WithSize(360, 275, 360, 275).NoResize();
                // A dialog result of null is treated like a cancel, so both count as a missing
                // reboot configuration.
                restartConfigurationResult = await IoC.Get<IWindowManager>().ShowDialogAsync(viewModel, settings: windowSettings) ?? false;
                // After a cancelled reboot dialog, the user may still continue. The jobs are then
                // created without reboot data, because restartConfigurationResult stays false.
                if (restartConfigurationResult == false)
                {
                    var msgBoxResult = IoC.Get<IMessageManager>().Show(string.Format(LocalizedStrings.DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_WollenSieTrotzdem, Environment.NewLine), LocalizedStrings.WindowsUpdateHelper_SetUpdateToInstantInstall_Einstellung,
                    MessageBoxButton.YesNo, MessageBoxImage.Question);

                    // Ja - Trotzdem Fortfahren
                    if (msgBoxResult == MessageBoxResult.Yes)
                    {
                        IoC.Get<IMessageManager>().Show(LocalizedStrings.WindowsUpdateHelper_SetUpdateToInstantInstall_ZuBestaetigendesInstallationsJobSetzen, string.Empty,
                        MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                    else
                    {
                        IoC.Get<IMessageManager>().Show(LocalizedStrings.WindowsUpdateHelper_SetUpdateToInstantInstall_InstallationsjobWurdeNichtGesetzt, LocalizedStrings.WindowsUpdateHelper_SetUpdateToInstantInstall_Information,
                        MessageBoxButton.OK, MessageBoxImage.Information);

                        return;
                    }
                }
            }
            else
            {
                // Declining the reboot also asks for confirmation, and answering No ends the
                // method without creating jobs.
                var msgBoxResult = IoC.Get<IMessageManager>().Show(LocalizedStrings.DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_WollenSieErkennenDieInstallationstartenEinstellungenVerwenden, LocalizedStrings.WindowsUpdateHelper_SetUpdateToInstantInstall_Neustart,
                MessageBoxButton.YesNo, MessageBoxImage.Question);

                // Ja - Trotzdem Fortfahren
                if (msgBoxResult == MessageBoxResult.Yes)
                {
                    IoC.Get<IMessageManager>().Show(LocalizedStrings.WindowsUpdateHelper_SetUpdateToInstantInstall_ZuBestaetigendesInstallationsJobSetzen, string.Empty,
                    MessageBoxButton.OK, MessageBoxImage.Information);
                }
                else
                {
                    IoC.Get<IMessageManager>().Show(LocalizedStrings.WindowsUpdateHelper_SetUpdateToInstantInstall_InstallationsjobWurdeNichtGesetzt, LocalizedStrings.WindowsUpdateHelper_SetUpdateToInstantInstall_Information,
                    MessageBoxButton.OK, MessageBoxImage.Information);

                    return;
                }
            }

            // Jobs für die zu installierenden Updates erstellen
            foreach (var updateToInstall in updatesToInstall)
            {
                // Each job starts without a reboot time and with an empty Info string. One job is
                // created per selected update and device pair.
                var newUpdateJob = new AssetManagementWindowsUpdateJobDTO() { DeviceI3D = updateToInstall.Update.DeviceI3D, UpdateGUID = updateToInstall.Update.UpdateGUID, RebootDateTime = null, JobState = 0, Info = string.Empty };

                // Reboot data is set only when the user wanted a restart and confirmed the reboot
                // dialog.
                if (restartResult && restartConfigurationResult)
                {
                    newUpdateJob.Reboot = true;
                    // With InstantReboot set, RebootDateTime stays null. Otherwise it takes the
                    // date picked in the dialog.
                    if (!viewModel.InstantReboot)
                    {
                        newUpdateJob.RebootDateTime = viewModel.SelectedDate;
                    }
                }

                newUpdateJobs.Add(newUpdateJob);
            }

            //Jobs in die DocuBoardDB legen
            Result<List<AssetManagementWindowsUpdateJobDTO>> saveResult = await IoC.Get<IAssetManagementWindowsUpdateService>().SaveOrUpdateWindowsUpdateJobs(newUpdateJobs);
            // A failed save shows the service message and returns, so the caller's job list and
            // the update statuses stay as they were.
            if (saveResult.IsError)
            {
                IoC.Get<IMessageManager>().ShowError(string.Format(LocalizedStrings.BeimSpeichernIstFolgenderFehlerAufgetreten01,
                    Environment.NewLine, saveResult.Message), LocalizedStrings.Error, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Info Message wird angezeigt
            IoC.Get<IMessageManager>().Show(LocalizedStrings.DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_DasUpdateIstZuSofortigenInstallationAusgestelltWorden, LocalizedStrings.EventLogEntryTypeConverter_Convert_Information,
                MessageBoxButton.OK, MessageBoxImage.Information);

            // Liste wird aktualisiert
            if (jobs.EmptyIfNull().Any())
            {
                jobs.RemoveRange(jobs.Where(x => saveResult.Data.Select(y => y.I3D).Contains(x.I3D)));
                jobs.AddRange(saveResult.Data);
            }

            // Status wird im Update upgedated
            updates.Where(update => saveResult.Data.Select(updateJob => updateJob.UpdateGUID).Contains(update.Update.UpdateGUID)).ToList().ForEach(selectedUpdate => selectedUpdate.Status = saveResult.Data.FirstOrDefault(selectedJobState => selectedJobState.UpdateGUID == selectedUpdate.Update.UpdateGUID)?.JobState);
        }

        // Update ausgewählt und
        // entweder noch kein Job vorhanden oder Job bereits abgelaufen == zu installieren
        // oder Job für Update noch nicht vorhanden
        private static List<WinUpdateInformationModel> GetUpdatesToInstall(ObservableCollection<WinUpdateInformationModel> updates, List<AssetManagementWindowsUpdateJobDTO> updateJobs)
        {
            List<WinUpdateInformationModel> updatesToInstall = new List<WinUpdateInformationModel>();

            foreach (WinUpdateInformationModel update in updates)
            {
                // An update is skipped if a job for the same device and update has a reboot time
                // still in the future, if its Status is Idle, or if it has no UpdateGUID. Jobs
                // without a reboot time never block. For example, a job rebooting tomorrow blocks
                // the update, and a job whose reboot time has passed does not.
                if (!updateJobs.Any(x => x.DeviceI3D == update.Update.DeviceI3D && x.UpdateGUID == update.Update.UpdateGUID && x.RebootDateTime != null && x.RebootDateTime > DateTime.Now) && update.Status != UpdateInstallationJobStateEnum.Idle && !string.IsNullOrWhiteSpace(update.Update.UpdateGUID))
                {
                    updatesToInstall.Add(update);
                }
            }

            return updatesToInstall;
        }
        #endregion

        #region WindowsUpdateInformationViewModel ContextMenu Actions

        /// <summary>
        /// True only when exactly one update is selected.
        /// </summary>
        public static bool CanOpenInformation(ObservableCollection<WinUpdateInformationModel> selectedUpdates)
        {
            return selectedUpdates.Any() && selectedUpdates.Count == 1;
        }

        /// <summary>
        /// The view model is initialized with the GUID before its window opens, so the window has
        /// its update from the start.
        /// </summary>
        public static async Task OpenWindowsUpdateInformation(string guid)
        {
            var detailsViewModel = IoC.Get<WindowsUpdateInformationViewModel>();
            detailsViewModel.Initialize(guid);

            var windowSettings = WindowSettings.WithSize(1300, 500, 1300, 500);
            // Opens a regular window rather than a modal dialog, so several information windows
            // can be open at once.
            await IoC.Get<IWindowManager>().ShowWindowAsync(detailsViewModel, settings: windowSettings);
        }

        /// <summary>
        /// Opens only absolute http or https addresses. Relative paths, other schemes and
        /// unparsable strings are ignored without any message.
        /// </summary>
        public static void OpenKBArticle(string url)
        {
            if (Uri.TryCreate(url, UriKind.Absolute, out Uri articleUri)
                && (articleUri.Scheme == Uri.UriSchemeHttp || articleUri.Scheme == Uri.UriSchemeHttps))
            {
                Process.Start(articleUri.AbsoluteUri);
            }
        }

        /// <summary>
        /// The special product window needs at least one update to start with.
        /// </summary>
        public static bool CanOpenSpecialProductSettings(List<AssetManagementWindowsUpdateDTO> distinctUpdates)
        {
            return distinctUpdates.EmptyIfNull().Any();
        }

        public static async Task OpenSpecialProductSettings(List<AssetManagementWindowsUpdateDTO> distinctUpdates)
        {
            // Initialize receives the whole update list, and the resulting view model is shown as
            // a regular window.
            var viewModel = IoC.Get<SpecialProductSettingsManagementViewModel>().Initialize(distinctUpdates);

            var windowSettings = WindowSettings.WithSize(1300, 800, 1300, 500);
            await IoC.Get<IWindowManager>().ShowWindowAsync(viewModel, settings: windowSettings);
        }

        /// <summary>
        /// A new GUID-based rule needs a selected update with a non-blank UpdateGUID.
        /// </summary>
        public static bool CanOpenSpecialProductsWithNewRuleFromGuid(AssetManagementWindowsUpdateDTO selectedUpdate)
        {
            return selectedUpdate != null && !string.IsNullOrWhiteSpace(selectedUpdate.UpdateGUID);
        }

        public static async Task OpenSpecialProductsWithNewRuleFromGuid(AssetManagementWindowsUpdateDTO selectedUpdate, List<AssetManagementWindowsUpdateDTO> distinctUpdates = null)
        {
            // Prepares a new rule from the update's GUID. The optional distinctUpdates list is
            // passed on with the selected update.
            var viewModel = IoC.Get<SpecialProductSettingsManagementViewModel>().InitializeWithNewSpecialProduct(selectedUpdate, AddSpecialProductSettingActionEnum.UpdateGuid, distinctUpdates);

            var windowSettings = WindowSettings.WithSize(1300, 800, 1300, 500);
            await IoC.Get<IWindowManager>().ShowWindowAsync(viewModel, settings: windowSettings);
        }

        public static bool CanOpenSpecialProductsWithNewRuleFromKB(AssetManagementWindowsUpdateDTO selectedUpdate)
        {
            // A KB-based rule needs the update to have at least one KB article.
            return selectedUpdate != null && selectedUpdate.KBArticles.EmptyIfNull().Any();
        }

        public static async Task OpenSpecialProductsWithNewRuleFromKB(AssetManagementWindowsUpdateDTO selectedUpdate, List<AssetManagementWindowsUpdateDTO> distinctUpdates = null)
        {
            // Same as the GUID variant, but the new rule is prepared from the update's KB
            // articles.
            var viewModel = IoC.Get<SpecialProductSettingsManagementViewModel>().InitializeWithNewSpecialProduct(selectedUpdate, AddSpecialProductSettingActionEnum.KB, distinctUpdates);

            var windowSettings = WindowSettings.WithSize(1300, 800, 1300, 500);
            await IoC.Get<IWindowManager>().ShowWindowAsync(viewModel, settings: windowSettings);
        }
        #endregion
    }
}
