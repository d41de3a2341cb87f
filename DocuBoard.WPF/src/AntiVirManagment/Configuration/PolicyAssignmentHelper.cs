using Bradefen.Interfaces.ItPlaner;
using System.Collections.Generic;
using System.Linq;
using DocuBoard.WPF.Views.AntiVirManagment.ConfigurationPolicy;
using DocuBoard.WPF.Views.AntiVirManagment.TreeItems;
using DocuBoard.WPF.Views.NavigationTree.TreeItems.General;

namespace DocuBoard.WPF.Views.AntiVirManagment.Configuration;

/// <summary>
/// Enthält Helfermethoden
/// </summary>
public static class PolicyAssignmentHelper
{
    /// <summary>
    /// Gibt die Werte für nutzbare Datenfelder für die Zuweisung zurück.
    /// </summary>
    /// <param name="treeItemViewModel">Der Knoten im Baum.</param>
    public static (
        int customerI3D,
        int customerSiteI3D,
        ChecklistVirtualObjectKind? objectKind,
        int deviceI3D,
        TreeItemKind currentKind
    ) GetTreeItemInfos(
        TreeItemViewModel treeItemViewModel)
    {
        // Zero means "not set" for every id here, and the lookup below treats an assignment with
        // CustomerI3D 0 as global.
        int customerI3D = 0;
        int customerSiteI3D = 0;
        ChecklistVirtualObjectKind? objectKind = null;
        int deviceI3D = 0;
        //Default
        TreeItemKind currentKind = TreeItemKind.Unknown;

        // Any other node type falls through and returns all zeros, null and Unknown, which
        // resolves to the global assignment.
        switch (treeItemViewModel)
        {
            case CustomerTreeItemViewModel customerItem:
                customerI3D = customerItem.Customer?.I3D ?? 0;
                currentKind = TreeItemKind.Customer;
                break;
            case CustomerSiteTreeItemViewModel customerSiteItem:
                customerI3D = customerSiteItem.CustomerSite.CustomerI3D;
                customerSiteI3D = customerSiteItem.CustomerSite.I3D;
                currentKind = TreeItemKind.CustomerSite;
                break;
            // A category node takes its customer and site from its parent; with neither parent
            // type both stay zero.
            case CategoryTreeItemViewModel classViewModel:
                if (classViewModel.Parent is CustomerSiteTreeItemViewModel customerSite)
                {
                    customerI3D = customerSite.CustomerSite.CustomerI3D;
                    customerSiteI3D = customerSite.CustomerSite.I3D;
                }
                else if (classViewModel.Parent is CustomerTreeItemViewModel customer)
                {
                    customerI3D = customer.Customer?.I3D ?? 0;
                }

                objectKind = classViewModel.Category.Kind;
                // The kind depends only on whether a site id was found, so a category under a
                // customer counts as a customer device class.
                currentKind = customerSiteI3D == 0
                    ? TreeItemKind.CustomerDeviceClass
                    : TreeItemKind.CustomerSiteDeviceClass;
                break;
            case DeviceTreeItemViewModel deviceViewModel:
                customerI3D = deviceViewModel.Device.CustomerI3D ?? 0;
                customerSiteI3D = deviceViewModel.Device.CustomerSiteI3D ?? 0;
                // Only a device class equal to beltetra.iid.FC() after lowercasing is a client;
                // every other value, including an unexpected one, becomes a server.
                objectKind = deviceViewModel.Device.DeviceClass.ToLower() == beltetra.iid.FC()
                    ? ChecklistVirtualObjectKind.Client
                    : ChecklistVirtualObjectKind.Server;
                deviceI3D = deviceViewModel.Device.I3D;
                currentKind = TreeItemKind.Device;
                break;
        }

        return (customerI3D, customerSiteI3D, objectKind, deviceI3D, currentKind);
    }

    /// <summary>
    /// Gibt die jeweils auf den Knoten am besten passende Zuweisung für die
    /// des Servers aus. Ist der Rückgabewert <see langword="null" />, dann
    /// ist eine Zuweisung für genau diesen Knoten nicht vorhanden.
    /// </summary>
    /// <param name="policyAssignments">Liste aller zugewiesenen Policies</param>
    /// <param name="treeItemViewModel">Knoten im Baum</param>
    public static (AntivirusDeviceConfigurationAssignment? policyAssignment, bool? itemIsTargetOfTheAssignment)
        GetPolicyAssignmentForTreeItem(
            List<AntivirusDeviceConfigurationAssignment> policyAssignments,
            TreeItemViewModel treeItemViewModel)
    {
        // Lookup order is device, site plus category, site, customer plus category, global
        // category, customer, then global.
        var (customerI3D, customerSiteI3D, objectKind, deviceI3D, currentKind) =
            GetTreeItemInfos(treeItemViewModel);

        //Globale Zuweisung, die auf alle Einträge angewendet wird
        var globalAssignments = policyAssignments.Where(x => x.CustomerI3D == 0)
            .ToList();
        //Erstellt eine Liste von Zuweisungen für alle vorgesetzten Einträge.
        //(z.B. wenn als currentItem ein GerätStandort ausgewählt wurde wird hier eine 
        //Liste der Zuweisung für den Kunden und aller Kundenstandortspezifischen Zuweisungen erstellt)
        var parentAssignments = policyAssignments.Where(a => a.CustomerI3D == customerI3D)
            .ToList();

        //Wenn das TreeItem ein Gerät ist wird hier als erstes geprüft ob eine 
        //spezifische Zuweisung für dieses Gerät vorhanden ist
        if (deviceI3D != 0)
        {
            // The flag is true only when the node itself is the target; a device never matches
            // here unless the node is a device.
            var directAssignment = parentAssignments
                .FirstOrDefault(a => a.DeviceI3D == deviceI3D);
            if (directAssignment is not null)
            {
                return (directAssignment, currentKind == TreeItemKind.Device);
            }
        }

        // From here on, device-specific assignments must not be found by the broader site or
        // customer rules.
        parentAssignments =
            parentAssignments.Where(a => !a.DeviceI3D.HasValue)
                .ToList();

        //Wenn das TreeItem ein Kundenstandort ist wird hier geprüft ob eine 
        //spezifische Zuweisung für diesen Kundenstandort und Object Kind vorhanden ist
        if (customerSiteI3D != 0)
        {
            if (objectKind != null)
            {
                var objectKindAssignment = parentAssignments
                    .FirstOrDefault(a => a.CustomerSiteI3D == customerSiteI3D && a.DeviceCategory == objectKind);
                if (objectKindAssignment is not null)
                {
                    return (objectKindAssignment,
                        currentKind == TreeItemKind.CustomerSiteDeviceClass);
                }
            }

            // Drop site-and-category assignments so a different category at this site is not taken
            // as the plain site assignment.
            parentAssignments =
                parentAssignments.Where(a => !a.CustomerSiteI3D.HasValue || !a.DeviceCategory.HasValue)
                    .ToList();

            var customerSiteAssignment = parentAssignments
                .FirstOrDefault(a => a.CustomerSiteI3D == customerSiteI3D);
            if (customerSiteAssignment is not null)
            {
                return (customerSiteAssignment, currentKind == TreeItemKind.CustomerSite);
            }
        }

        // Site assignments are removed even when no site was selected, so a customer node never
        // picks up one of its sites.
        parentAssignments =
            parentAssignments.Where(a => !a.CustomerSiteI3D.HasValue)
                .ToList();


        //Wenn das TreeItem ein Kunde ist wird hier geprüft ob eine 
        //spezifische Zuweisung für den Kunden und das Object Kind vorhanden ist
        if (objectKind != null)
        {
            var objectKindAssignment =
                parentAssignments.FirstOrDefault(a =>
                    a.DeviceCategory == objectKind);
            // A customer-level category assignment wins over a global one for the same category.
            objectKindAssignment ??= globalAssignments.FirstOrDefault(a => a.DeviceCategory == objectKind);
            if (objectKindAssignment is not null)
            {
                return (objectKindAssignment, currentKind == TreeItemKind.CustomerDeviceClass);
            }
        }

        // Only plain customer assignments remain; FirstOrDefault takes the first in list order if
        // several exist.
        parentAssignments =
            parentAssignments.Where(a => !a.DeviceCategory.HasValue)
                .ToList();

        //Wenn für einen Kunden eine Policy
        //vorhanden ist wird diese verwendet.
        //Ansonsten wird wieder auf die Globale zurückgegriffen
        var customerAssignment = parentAssignments
                                     .FirstOrDefault()
                                 ?? globalAssignments
                                     .FirstOrDefault(x => !x.DeviceCategory.HasValue);
        // May return null when neither a customer nor a global assignment without a category
        // exists.
        return (customerAssignment, currentKind == TreeItemKind.Customer);
    }
}
