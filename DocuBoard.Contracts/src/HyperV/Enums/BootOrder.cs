/*
 * Boot device kinds numbered 0 to 5; default(BootOrder) is Floppy, not Unknown.
 */
namespace DocuBoard.Contracts.HyperV.Enums
{
    /// <summary>
    /// BootOrder Enums
    /// </summary>
    public enum BootOrder
    {
        Floppy = 0,
        CDROM = 1,
        HardDrive = 2,
        PXEBoot = 3,
        Other = 4,
        Unknown = 5
    }
}
