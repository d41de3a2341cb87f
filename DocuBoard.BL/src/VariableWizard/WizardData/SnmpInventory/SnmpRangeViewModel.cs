using System.Runtime.Serialization;
using Caliburn.Micro;

namespace DocuBoard.BL.VariableWizard.WizardData.SnmpInventory
{
    /// <summary>
    /// An address range to scan over SNMP and the community to ask with.
    /// </summary>
    [DataContract]
    public class SnmpRangeViewModel : PropertyChangedBase
    {
        private string _rangeFrom;
        private string _rangeTo;
        private string _community;

        [DataMember]
        public string RangeFrom
        {
            get => _rangeFrom;
            set => Set(ref _rangeFrom, value);
        }

        [DataMember]
        public string RangeTo
        {
            get => _rangeTo;
            set => Set(ref _rangeTo, value);
        }

        [DataMember]
        public string Community
        {
            get => _community;
            set => Set(ref _community, value);
        }
    }
}
