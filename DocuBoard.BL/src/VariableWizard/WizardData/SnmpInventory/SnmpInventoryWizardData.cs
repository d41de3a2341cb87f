/*
 * Bundles the SNMP address ranges, the IP addresses to leave out and the general settings for an
 * SNMP inventory run into one piece of wizard data. All three are read-only after construction.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using DocuBoard.DataObjects.Entities;

namespace DocuBoard.BL.VariableWizard.WizardData.SnmpInventory
{
    [DataContract]
    public class SnmpInventoryWizardData : IHaveVariableWizardData
    {
        #region Properties

        [DataMember]
        public List<SnmpRangeViewModel> SnmpRanges { get; }
        [DataMember]
        public List<ExcludedIpViewModel> ExcludedIPs { get; }
        [DataMember]
        public DocuBoardGeneralSettings GeneralSettings { get; }

        #endregion

        #region Constructors

        /// <summary>
        /// Stores each argument as given; none is checked for null or copied.
        /// </summary>
        public SnmpInventoryWizardData(List<SnmpRangeViewModel> snmpRanges, List<ExcludedIpViewModel> excludedIPs,
            DocuBoardGeneralSettings generalSettings)
        {
            SnmpRanges = snmpRanges;
            ExcludedIPs = excludedIPs;
            GeneralSettings = generalSettings;
        }

        #endregion
    }
}
