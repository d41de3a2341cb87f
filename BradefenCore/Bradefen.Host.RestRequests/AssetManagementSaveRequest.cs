using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Host.Messages;

namespace Bradefen.Host.RestRequests
{
    public class AssetManagementSaveRequest : Request
    {
        public AssetManagementSQLServerDTO AssetManagementSQLServer { get; set; }

        public AssetManagementSQLInstanceDTO AssetManagementSQLInstance { get; set; }

        public AssetManagementSQLDatabaseDTO AssetManagementSQLDatabase { get; set; }
    }
}
