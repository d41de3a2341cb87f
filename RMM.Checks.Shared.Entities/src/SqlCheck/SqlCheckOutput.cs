/*
 * SQL check result: the shared Message plus the elapsed milliseconds and the row count, both
 * stored as long.
 */
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.SqlCheck
{
    [DataContract]
    public class SqlCheckOutput : BaseCheckOutput
    {
        [DataMember]
        public long ElapsedMilliseconds { get; set; }

        [DataMember]
        public long RowCount { get; set; }
    }
}
