/*
 * Lists the kinds of node that can appear in an antivirus-management configuration tree.
 */
namespace DocuBoard.WPF.Views.AntiVirManagment.Configuration
{
    public enum TreeItemKind
    {
        Unknown,
        Customer,
        CustomerDeviceClass,
        CustomerSite,
        CustomerSiteDeviceClass,
        Device,
    }
}
