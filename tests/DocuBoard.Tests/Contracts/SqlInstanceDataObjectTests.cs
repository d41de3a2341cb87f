using DocuBoard.Contracts.SqlServerInstance.DataObjects;
using Xunit;

namespace DocuBoard.Tests.Contracts
{
    /// <summary>
    /// The SQL server inventory connects to GetFullServerName() as its data source; a
    /// named instance is joined with a backslash, the default instance is the server alone.
    /// </summary>
    public class SqlInstanceDataObjectTests
    {
        [Fact]
        public void TheDataSourceNamesTheInstanceOnlyWhenThereIsOne()
        {
            Assert.Equal(@"SQL01\BACKUP", new SqlInstanceDataObject { ServerName = "SQL01", InstanceName = "BACKUP" }.GetFullServerName());
            Assert.Equal("SQL01", new SqlInstanceDataObject { ServerName = "SQL01", InstanceName = "  " }.GetFullServerName());
        }
    }
}
