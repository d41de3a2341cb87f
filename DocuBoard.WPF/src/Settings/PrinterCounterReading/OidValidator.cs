/*
 * Checks that a string is a dotted numeric SNMP object identifier, and writes a localized message
 * to errorMessage when it is not. The checks run in a fixed order and stop at the first failure:
 * empty input, character pattern, component count, first/second component rules, then the
 * allowed-prefix list. errorMessage is reset to empty on entry, so a true result always leaves it
 * empty. When isRequired is false, a null, empty or whitespace-only oid is accepted.
 */
using System;
using System.Text.RegularExpressions;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Settings.PrinterCounterReading
{
    public class OidValidator
    {
        public static bool IsValidSnmpOid(string oid, out string errorMessage, bool isRequired = true)
        {
            errorMessage = string.Empty;

            // Check if OID is empty or null
            if (string.IsNullOrWhiteSpace(oid))
            {
                if (!isRequired)
                {
                    return true;
                }

                errorMessage = LocalizedStrings.OidValidator_IsValidSnmpOid_OID_ist_leer_oder_null_;
                return false;
            }

            // Check if OID contains only allowed characters
            string allowedCharactersPattern = @"^[0-9]+(\.[0-9]+)*$";
            // The pattern rejects empty components, leading or trailing dots, signs and spaces.
            // For example, "1..3", ".1" and "1.3." all fail here.
            Match allowedCharactersMatch = Regex.Match(oid, allowedCharactersPattern);
            if (!allowedCharactersMatch.Success)
            {
                errorMessage =
                    LocalizedStrings.OidValidator_IsValidSnmpOid_Das_OID_Format_ist_falsch__Es_sollte_eine_Folge_von_ganzen_Zahlen_sein__die_durch_Punkte_getrennt_sind_;
                return false;
            }

            // Split the OID into its components
            string[] oidComponents = oid.Split('.');

            // Check the minimum number of components
            if (oidComponents.Length < 2)
            {
                // A single number such as "1" matches the pattern but fails here.
                errorMessage = LocalizedStrings.OidValidator_IsValidSnmpOid_OID_muss_aus_mindestens_zwei_Komponenten_bestehen_;
                return false;
            }

            // Parse the first two components
            if (!int.TryParse(oidComponents[0], out int firstComponent) ||
                !int.TryParse(oidComponents[1], out int secondComponent))
            {
                // The pattern has already guaranteed that the components are digits, so the parse
                // fails only when a component is too large for int, as in "1.99999999999".
                errorMessage = LocalizedStrings.OidValidator_IsValidSnmpOid_OID_Komponenten_müssen_Ganzzahlen_sein_;
                return false;
            }

            // Validate the first and second components according to SNMP standards
            if (firstComponent == 0 || firstComponent == 1)
            {
                // For example, "1.40" is rejected here, while "1.39" continues to the prefix
                // check.
                if (secondComponent < 0 || secondComponent > 39)
                {
                    errorMessage =
                        LocalizedStrings.OidValidator_IsValidSnmpOid_Bei_OID__die_mit_0_oder_1_beginnen__muss_die_zweite_Komponente_zwischen_0_und_39_liegen_;
                    return false;
                }
            }
            else if (firstComponent == 2)
            {
                if (secondComponent < 0)
                {
                    errorMessage =
                        LocalizedStrings.OidValidator_IsValidSnmpOid_Bei_OID__die_mit_2_beginnen__muss_die_zweite_Komponente_nicht_negativ_sein_;
                    return false;
                }
            }
            else
            {
                errorMessage = LocalizedStrings.OidValidator_IsValidSnmpOid_Die_erste_Zahl_der_OID_muss_1_sein_;
                return false;
            }

            // Check OID prefixes
            string[] validPrefixes =
            {
                @"1.3.6.1.2.1",
                @"1.3.6.1.4.1",
                @"1.3.6.1.1",
                @"1.3.6.1.3",
                @"1.3.6.1.5",
                @"1.3.6.1.6"
            };

            // Even after the component checks, only OIDs that start with one of the listed strings
            // are accepted. For example, "1.3.6.1.4.1.9.9" passes, while "2.5.4" and "1.2.840" are
            // rejected here.
            bool hasValidPrefix = false;
            foreach (string prefix in validPrefixes)
            {
                if (oid.StartsWith(prefix))
                {
                    hasValidPrefix = true;
                    break;
                }
            }

            if (!hasValidPrefix)
            {
                errorMessage =
                    LocalizedStrings.OidValidator_IsValidSnmpOid_Die_OID_beginnt_nicht_mit_einem_gültigen_SNMPv1_Präfix__z__B__1_3_6_1_2_1__1_3_6_1_4_1__1_3_6_1_1__1_3_6_1_3__1_3_6_1_5__1_3_6_1_6__;
                return false;
            }

            return true;
        }
    }
}
