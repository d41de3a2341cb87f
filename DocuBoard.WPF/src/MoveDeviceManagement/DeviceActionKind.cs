namespace DocuBoard.WPF.Views.MoveDeviceManagement
{
    /// <summary>
    /// The device action a device management tab reports when it has finished.
    /// </summary>
    public enum DeviceActionKind
    {
        MoveDeviceToNewSite,
        MoveDeviceToNewCustomer
    }
}
