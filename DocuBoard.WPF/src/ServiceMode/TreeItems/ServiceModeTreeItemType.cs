namespace DocuBoard.WPF.Views.ServiceMode.TreeItems;

/// <summary>
/// Level of a node in the maintenance-window tree.
/// </summary>
public enum ServiceModeTreeItemType
{
    Customer,
    CustomerSite,
    DeviceCategory,
    Device
}
