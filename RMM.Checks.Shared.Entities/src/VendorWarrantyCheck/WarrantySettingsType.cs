/*
 * Warranty setting kind; None is 6, so default zero means Lenovo.
 */
namespace RMM.Checks.Shared.Entities.VendorWarrantyCheck
{
    public enum WarrantySettingsType
    {
        Lenovo = 0,
        Dell = 1,
        HP = 2,
        Wortmann = 3,
        DellCS = 4,
        Fujitsu = 5,
        None = 6,
        Hostname = 7,
    }
}
