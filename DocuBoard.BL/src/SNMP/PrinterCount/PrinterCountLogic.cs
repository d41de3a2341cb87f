/*
 * Reads one value from a printer's SNMP agent with a version 1 GET for a single OID, returning its
 * text, or null when the agent returns nothing.
 */
using SnmpSharpNet;

namespace DocuBoard.BL.SNMP.PrinterCount
{
    public class PrinterCountLogic
    {
        public string GetDataThroughOid(string printerIpAdress, string community, string oid)
        {
            //Create an SNMP object
            SimpleSnmp snmp = new SimpleSnmp(printerIpAdress, community);

            var result = snmp.Get(SnmpVersion.Ver1, new[] { oid });

            //Is SNMP agent reachable ?
            if (result == null)
                return null;
            var resultEnumerator = result.GetEnumerator();
            var keyValuePair = new System.Collections.Generic.KeyValuePair<Oid, AsnType>();
            // Only the last pair is kept; with one requested OID, that is its value.
            while (resultEnumerator.MoveNext())
            {
                keyValuePair = resultEnumerator.Current;                
            }
            return keyValuePair.Value.ToString();
        }
    }
}
