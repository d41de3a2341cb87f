/*
 * SQL check input: a connection string, the query to run, and a timeout in seconds.
 */
using System.Runtime.Serialization;

namespace RMM.Checks.Shared.Entities.SqlCheck
{
    [DataContract]
    public class SqlCheckInput
    {
        [DataMember]
        public string ConnectionString { get; set; }

        [DataMember]
        public string Query { get; set; }

        [DataMember]
        public int TimeoutSeconds { get; set; }
    }
}
