/*
 * Holds one property name and its value, both strings, with an inherited Id.
 */
namespace DocuBoard.Contracts.SNMP.DataObjects
{
    public class SNMPOIDInformation : BaseDTO
    {
        public string Property { get; set; }
        public string Value { get; set; }
    }
}
