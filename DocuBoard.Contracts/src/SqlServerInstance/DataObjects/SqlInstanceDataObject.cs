/*
 * Describes how to reach a SQL Server instance (host, instance name, auth mode, credentials,
 * cluster flag and version) and builds the combined host and instance name.
 */
using System.Runtime.Serialization;
using System.Text;

namespace DocuBoard.Contracts.SqlServerInstance.DataObjects
{
    [DataContract]
    public class SqlInstanceDataObject
    {
        [DataMember]
        public string ServerName { get; set; }

        [DataMember]
        public string InstanceName { get; set; }

        [DataMember]
        public bool UseSqlServerAuthentification { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public bool IsClustred { get; set; }

        [DataMember]
        public string Version { get; set; }

        /// <summary>
        /// Joins server and instance with a backslash, so ServerName "db01" and InstanceName
        /// "SQLEXPRESS" give "db01\SQLEXPRESS". A null, empty or whitespace instance leaves just
        /// "db01". A null ServerName appends nothing, yielding "\SQLEXPRESS" or an empty string.
        /// </summary>
        public string GetFullServerName()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(ServerName);
            if (!string.IsNullOrWhiteSpace(InstanceName))
            {
                stringBuilder.Append(@"\");
                stringBuilder.Append(InstanceName);
            }
            return stringBuilder.ToString();
        }
    }
}
