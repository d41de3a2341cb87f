using System.Runtime.Serialization;

namespace DocuBoard.Inventory.Implementation.Software.BitlockerInformation
{
    /// <summary>
    /// One key protector of a BitLocker volume, serialized with its BitlockerInformation. No code
    /// reads or fills its details yet.
    /// </summary>
    [DataContract]
    public class KeyProtector
    {
    }
}
