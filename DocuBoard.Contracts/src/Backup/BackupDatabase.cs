/*
 * Data-contract bundle pairing an SQL database search result with a username, a password and a
 * port held as a string; all four members are serialized.
 */
using Bradefen.Data.WebServices.DocuBoard;
using System.Runtime.Serialization;

namespace DocuBoard.Contracts.Backup
{
    [DataContract]
    public class BackupDatabase
    {
        [DataMember]
        public AssetManagementSQLDatabaseSearchResultDTO Server { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string Port { get; set; }
    }
}
