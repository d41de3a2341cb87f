/*
 * Carries report options: a required customer I3D, optional device and checklist I3Ds, order and
 * serial numbers, and eight on/off flags.
 */
namespace DocuBoard.Contracts.Bradefen
{
    public class DocumentationReportParameters
    {
        /// <summary>
        /// Every flag starts true, so a caller only switches off what it doesn't want. The nullable
        /// I3Ds and the strings stay null until set.
        /// </summary>
        public DocumentationReportParameters(int customerId)
        {
            CustomerI3D = customerId;

            ActiveDirectoryActive = true;
            SnmpActive = true;
            WindowsSystemsActive = true;
            ExchangeActive = true;
            SqlServerActive = true;
            IisActive = true;
            DhcpActive = true;
            DnsActive = true;
        }

        public int CustomerI3D { get; set; }

        public int? DeviceI3D { get; set; }

        public int? ChecklistI3D { get; set; }

        public string OrderNumber { get; set; }

        public string SerialNumber { get; set; }

        public bool ActiveDirectoryActive { get; set; }

        public bool SnmpActive { get; set; }

        public bool WindowsSystemsActive { get; set; }

        public bool ExchangeActive { get; set; }

        public bool SqlServerActive { get; set; }

        public bool IisActive { get; set; }

        public bool DhcpActive { get; set; }

        public bool DnsActive { get; set; }
    }
}
