namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.WindowsDevices.Hardware
{
    /// <summary>
    /// The device class of portable docking stations (its name is the class name the inventory reports).
    /// </summary>
    internal static class PortableDockingStation
    {
    }
}
