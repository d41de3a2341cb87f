/*
 * Reads printer counters over SNMP and converts between a bit-flag set of counter modes and a list
 * of the same modes. GetModesFromFlag and GetPCMFlagFromList translate in opposite directions.
 * GetPrinterCounter calls GetDataThroughOid, which sends an SNMPv1 Get for one OID and returns the
 * value as text, then parses that text into an int. IsValidSnmpOid is a static check of an OID
 * string's format and prefix that makes no network call.
 */
using Bradefen.Interfaces.DocuBoard;
using DocuBoard.Inventory.Implementation.Services.SMNP;
using DocuBoard.Inventory.Interfaces;
using SnmpSharpNet;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace DocuBoard.Inventory.Implementation.Hardware
{
    public class PrinterCounterHelper
    {
        private readonly NetworkBrowserHelper _browser;
        private readonly IInventoryLogger _logger;

        public PrinterCounterHelper(IInventoryLogger inventoryLogger, NetworkBrowserHelper browser)
        {
            _browser = browser;
            _logger = inventoryLogger;
        }

        /// <summary>
        /// Tests the four flag bits in a fixed order, so the list always comes out as Mono, Color,
        /// Combined, Toner, whatever order the flag was built in. For example,
        /// MonoCounter|TonerLevel gives [MonoCounter, TonerLevel], and a zero flag gives an empty
        /// list.
        /// </summary>
        public List<PrinterCounterMode> GetModesFromFlag(PrintercounterModeFlag flag)
        {
            List<PrinterCounterMode> modes = new List<PrinterCounterMode>();
            if ((flag & PrintercounterModeFlag.MonoCounter) != 0)
            {
                modes.Add(PrinterCounterMode.MonoCounter);
            }
            if ((flag & PrintercounterModeFlag.ColorCounter) != 0)
            {
                modes.Add(PrinterCounterMode.ColorCounter);
            }
            if ((flag & PrintercounterModeFlag.CombinedCounter) != 0)
            {
                modes.Add(PrinterCounterMode.CombinedCounter);
            }
            if ((flag & PrintercounterModeFlag.TonerLevel) != 0)
            {
                modes.Add(PrinterCounterMode.TonerLevel);
            }
            return modes;
        }
        
        /// <summary>
        /// Because each mode is OR-ed into the flag, duplicate entries add nothing and an empty
        /// list yields 0. Values outside the four cases are skipped.
        /// </summary>
        public PrintercounterModeFlag GetPCMFlagFromList(List<PrinterCounterMode> modes)
        {
            PrintercounterModeFlag flag = 0;

            foreach (PrinterCounterMode mode in modes)
            {
                switch (mode)
                {
                    case PrinterCounterMode.MonoCounter:
                        flag |= PrintercounterModeFlag.MonoCounter;
                        break;
                    case PrinterCounterMode.ColorCounter:
                        flag |= PrintercounterModeFlag.ColorCounter;
                        break;
                    case PrinterCounterMode.CombinedCounter:
                        flag |= PrintercounterModeFlag.CombinedCounter;
                        break;
                    case PrinterCounterMode.TonerLevel:
                        flag |= PrintercounterModeFlag.TonerLevel;
                        break;
                }
            }

            return flag;
        }

        public string GetDataThroughOid(string printerIpAdress, string oid)
        {
            var snmp = new SimpleSnmp(printerIpAdress);
            var results = snmp.Get(SnmpVersion.Ver1, new[] { oid });

            KeyValuePair<Oid, AsnType> kvp = new KeyValuePair<Oid, AsnType>();

            // A null result set makes the method return null, which GetPrinterCounter's TryParse
            // then turns into 0.
            if (results == null) return null;

            // Keeps the last pair in the results. With a single requested OID that is the only
            // pair. If the set is empty, kvp stays default, its Value is null, and the method
            // returns null.
            foreach (var result in results)
            {
                kvp = result;
            }

            return kvp.Value?.ToString();
        }

        /// <summary>
        /// Stops at the first rule that fails and returns false with that rule's message. On
        /// success errorMessage is left empty.
        /// </summary>
        public static bool IsValidSnmpOid(string oid, out string errorMessage)
        {
            errorMessage = string.Empty;

            if (string.IsNullOrWhiteSpace(oid))
            {
                errorMessage = "OID is empty or null.";
                return false;
            }

            // Regular expression to match the OID pattern
            string pattern = @"^(\d+)\.(\d+)(\.\d+)*$";
            Match match = Regex.Match(oid, pattern);

            if (!match.Success)
            {
                errorMessage = "OID format is incorrect. It should be a sequence of integers separated by periods.";
                return false;
            }

            string[] components = oid.Split('.');
            if (components.Length < 2)
            {
                errorMessage = "OID must have at least two components.";
                return false;
            }

            // Convert the first two components to integers
            if (!int.TryParse(components[0], out int firstComponent) || !int.TryParse(components[1], out int secondComponent))
            {
                errorMessage = "OID components must be integers.";
                return false;
            }

            // Validate the OID structure
            if (firstComponent == 0 || firstComponent == 1)
            {
                if (secondComponent < 0 || secondComponent > 39)
                {
                    errorMessage = "For OID starting with 0 or 1, the second component must be between 0 and 39.";
                    return false;
                }
            }
            else if (firstComponent == 2)
            {
                if (secondComponent < 0)
                {
                    errorMessage = "For OID starting with 2, the second component must be non-negative.";
                    return false;
                }
            }
            else
            {
                errorMessage = "The first component of the OID must be 0, 1, or 2.";
                return false;
            }

            // Additional checks for SNMPv1 specific OIDs
            string[] snmpV1Prefixes = { "1.3.6.1.2.1", "1.3.6.1.4.1", "1.3.6.1.1", "1.3.6.1.3", "1.3.6.1.5", "1.3.6.1.6" };
            bool isValidPrefix = false;
            foreach (var prefix in snmpV1Prefixes)
            {
                if (oid.StartsWith(prefix))
                {
                    isValidPrefix = true;
                    break;
                }
            }

            if (!isValidPrefix)
            {
                errorMessage = "OID does not start with a valid SNMPv1 prefix (e.g., 1.3.6.1.2.1, 1.3.6.1.4.1, 1.3.6.1.1, 1.3.6.1.3, 1.3.6.1.5, 1.3.6.1.6).";
                return false;
            }

            return true;
        }

        /// <summary>
        /// A null or non-numeric answer, or one above int.MaxValue, leaves count at 0. So a result
        /// of 0 can mean a real zero or no usable reply. An answer of "12345" returns 12345.
        /// </summary>
        public int GetPrinterCounter(string ip, string defCountOid)
        {
            int count = 0;

            int.TryParse(this.GetDataThroughOid(ip, defCountOid), out count);

            return count;
        }
    }
}
