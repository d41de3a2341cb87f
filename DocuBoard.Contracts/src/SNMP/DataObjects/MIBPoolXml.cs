/*
 * Links an OID to a vendor and a MIB file name, all kept as strings.
 */
namespace DocuBoard.Contracts.SNMP.DataObjects
{
    public class MIBPoolXml
    {
        /// <summary>
        /// The OID text is stored as given, with no format check.
        /// </summary>
        private string oid;

        private string vendor;

        private string mibFileName;        

        public string OID
        {
            get { return this.oid; }
            set { this.oid = value; }
        }

        public string Vendor
        {
            get { return this.vendor; }
            set { this.vendor = value; }
        }

        public string MIBFileName
        {
            get { return this.mibFileName; }
            set { this.mibFileName = value; }
        }
    }
}
