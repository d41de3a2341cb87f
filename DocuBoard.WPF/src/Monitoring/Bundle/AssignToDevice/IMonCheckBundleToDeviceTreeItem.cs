namespace DocuBoard.WPF.Views.Monitoring.Bundle.AssignToDevice
{
    /// <summary>
    /// Tree node of the bundle-to-device assignment tree with a three-state check box.
    /// </summary>
    public interface IMonCheckBundleToDeviceTreeItem
    {
        bool? IsChecked { get; set; }
    }
}
