/*
 * Device classes with the explicit values 0 for Workstation and 1 for Server.
 */
namespace DocuBoard.WPF.Views.CometBackup.Views.TreeView
{
    public enum DeviceClass
    {
        Workstation = 0,
        Server = 1
    }
}
