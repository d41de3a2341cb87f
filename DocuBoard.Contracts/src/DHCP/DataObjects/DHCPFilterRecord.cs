/*
 * Holds one DHCP filter entry as three text values (a pattern, a wildcard flag and a comment) plus
 * the inherited Id.
 */
namespace DocuBoard.Contracts.DHCP.DataObjects
{
    public class DHCPFilterRecord : BaseDTO
    {
        private string filterRecordCommentField;

        private string filterRecordIsWildcardField;

        private string filterRecordPatternField;

        public string FilterRecordComment
        {
            get { return this.filterRecordCommentField; }
            set { this.filterRecordCommentField = value; }
        }

        /// <summary>
        /// The wildcard flag is kept as a string, not a bool, so readers compare or parse its text.
        /// </summary>
        public string FilterRecordIsWildcard
        {
            get { return this.filterRecordIsWildcardField; }
            set { this.filterRecordIsWildcardField = value; }
        }
        public string FilterRecordPattern
        {
            get { return this.filterRecordPatternField; }
            set { this.filterRecordPatternField = value; }
        }
    }
}
