using DocuBoard.Common.Helper;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Other;
using DocuBoard.WPF.Views.Monitoring.Checks.Entities.Systems;
using RMM.Checks.Shared.Entities.SNMPCheck;
using RMM.Checks.Shared.Entities.SqlCheck;
using Xunit;

namespace DocuBoard.Tests.WPF
{
    /// <summary>
    /// Editing a stored SQL or SNMP check: what the agent gets back is what was stored.
    /// </summary>
    public class MonCheckInputTests
    {
        [Fact]
        public void AStoredSqlCheckWithWindowsAuthenticationKeepsIt()
        {
            const string connectionString = "Data Source=db01;Initial Catalog=Sales;Integrated Security=True";

            var check = new MonSqlCheckInput(new SqlCheckInput { ConnectionString = StringCipher.Encrypt(connectionString), TimeoutSeconds = 10 });

            Assert.Equal(connectionString, check.ConnectionString);
        }

        [Fact]
        public void AStoredSnmpCheckOpensWithItsV3Settings()
        {
            var check = new MonSNMPCheckInput(new SNMPCheckInput
            {
                IpAddress = "switch01", SnmpVersion = SNMPVersion.V3, AuthenticationType = V3AuthenticationType.AuthPriv,
                AuthenticationDigest = V3AuthenticationDigest.SHA256, PrivacyProtocols = V3PrivacyProtocols.AES128
            });

            var agentCheck = (SNMPCheckInput)check.ToRmmEntity();
            Assert.Equal((SNMPVersion.V3, V3AuthenticationType.AuthPriv, V3AuthenticationDigest.SHA256, V3PrivacyProtocols.AES128),
                         (agentCheck.SnmpVersion, agentCheck.AuthenticationType, agentCheck.AuthenticationDigest, agentCheck.PrivacyProtocols));
        }
    }
}
