/*
 * None is -1, so default(PortType) is VmLAN (0), not None.
 */
namespace DocuBoard.Contracts.HyperV.Enums
{
    /// <summary>
    /// VirtualSwitchType Enums
    /// </summary>
    public enum PortType
    {
        None = -1,
        VmLAN = 0,
        Internal = 1,
        External = 2
    }
}
