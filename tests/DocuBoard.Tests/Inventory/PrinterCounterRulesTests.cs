using System.Collections.Generic;
using Bradefen.Interfaces.DocuBoard;
using DocuBoard.Inventory.Implementation.Hardware;
using Xunit;

namespace DocuBoard.Tests.Inventory
{
    /// <summary>
    /// The printer counter job: which counters a device is read for (stored as one flag value) and
    /// which OIDs an administrator may enter for a counter.
    /// </summary>
    [Collection("The one web service session")] // the SNMP agent's port 161 is also taken by the SNMP inventory's tests
    public class PrinterCounterRulesTests
    {
        private static readonly PrinterCounterHelper Helper = new PrinterCounterHelper(new RecordingInventoryLogger(), null);

        [Fact]
        public void Page_counter_is_read_from_the_printers_agent_and_a_non_numeric_answer_counts_as_zero()
        {
            const string totalPagesOid = "1.3.6.1.2.1.43.10.2.1.4.1.1";
            const string serialOid = "1.3.6.1.2.1.43.5.1.1.17.1";
            using (new LoopbackSnmpAgent(new Dictionary<string, byte[]>
            {
                { totalPagesOid, LoopbackSnmpAgent.Counter32(48213) },
                { serialOid, LoopbackSnmpAgent.Text("CNB1X23456") }
            }))
            {
                Assert.Equal(48213, Helper.GetPrinterCounter("127.0.0.1", totalPagesOid));
                Assert.Equal(0, Helper.GetPrinterCounter("127.0.0.1", serialOid));
            }
        }

        [Fact]
        public void Stored_modes_come_back_in_fixed_order_and_duplicates_collapse()
        {
            var flag = Helper.GetPCMFlagFromList(new List<PrinterCounterMode>
            {
                PrinterCounterMode.TonerLevel, PrinterCounterMode.MonoCounter, PrinterCounterMode.TonerLevel, PrinterCounterMode.OID
            });

            Assert.Equal(new List<PrinterCounterMode> { PrinterCounterMode.MonoCounter, PrinterCounterMode.TonerLevel }, Helper.GetModesFromFlag(flag));
            Assert.Empty(Helper.GetModesFromFlag(Helper.GetPCMFlagFromList(new List<PrinterCounterMode>())));
        }

        [Theory]
        [InlineData("1.3.6.1.2.1.43.10.2.1.4.1.1", true)]   // Printer-MIB total impressions
        [InlineData("1.3.6.1.4.1.11.2.3.9.4.2.1.4.1.2.6.0", true)] // enterprise subtree
        [InlineData("1.40.6.1.2.1", false)]                 // second arc above 39 under root 1
        [InlineData("3.1.2", false)]                        // root must be 0, 1 or 2
        [InlineData("1.3.6.1.7.1", false)]                  // no SNMPv1 prefix
        [InlineData("1.3.6.1.2.1.", false)]                 // trailing dot
        [InlineData(" ", false)]
        public void Only_well_formed_snmp_v1_oids_are_accepted(string oid, bool valid)
        {
            Assert.Equal(valid, PrinterCounterHelper.IsValidSnmpOid(oid, out string errorMessage));
            Assert.Equal(valid, errorMessage.Length == 0);
        }
    }
}
