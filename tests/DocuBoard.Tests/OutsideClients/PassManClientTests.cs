using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Threading.Tasks;
using DocuBoard.WPF.Views.PleasantPasswordServerControl.PasswordManaging;
using DocuBoard.WPF.Views.PleasantPasswordServerControl.UI;
using PassMan.Client;
using PassMan.Client.ServiceModels;
using PassManServer;
using Xunit;

namespace DocuBoard.Tests.OutsideClients
{
    /// <summary>
    /// Tests whose code calls System.Web's HttpUtility (PassManClient, the Comet stand-in). Under Mono, that call
    /// leaves the test domain's app settings empty from then on (the portal test reads PortalWebserviceURL), so
    /// these run apart, after the tests that run side by side.
    /// </summary>
    [CollectionDefinition(nameof(HttpUtilityCollection), DisableParallelization = true)]
    public class HttpUtilityCollection
    {
    }

    /// <summary>
    /// The customer dashboard reads credentials from the password server through
    /// PassManClient, built with the token and REST addresses the way ClientManaging builds them.
    /// </summary>
    [Collection(nameof(HttpUtilityCollection))]
    public class PassManClientTests : IDisposable
    {
        private readonly PassManStandIn _server;

        public PassManClientTests()
        {
            _server = new PassManStandIn(FreePort.Next(), new Dictionary<string, string> { ["tech"] = "pa55word" });
            _server.Start();
            // ClearToken drops the token of every client; each test signs in afresh.
            PassManClient.ClearToken();
        }

        public void Dispose()
        {
            PassManClient.ClearToken();
            _server.Dispose();
        }

        private PassManClient Connect(string password)
        {
            var securePassword = new SecureString();
            foreach (var character in password)
                securePassword.AppendChar(character);
            var client = new PassManClient("http://127.0.0.1:" + _server.Port + "/OAuth2/Token",
                "http://127.0.0.1:" + _server.Port + "/api/v6/rest/", "tech", securePassword, null, null);
            client.InitHeader();
            return client;
        }

        [Fact]
        public void ReadsACredentialAndItsPasswordFromTheServer()
        {
            var client = Connect("pa55word");
            Assert.NotNull(client.GetServerInfo());

            var rootId = client.GetRootCredentialGroupId();
            var groupId = client.AddCredentialGroup(new SCredentialGroup { ParentId = rootId, Name = "Customer 4711" });
            var credentialId = client.AddCredential(new SCredential { GroupId = groupId, Name = "Firewall", Username = "admin", Password = "s3cret" });

            var root = client.GetCredentialGroup(rootId);
            var group = client.GetCredentialGroup(root.Children.Single(child => child.Name == "Customer 4711").Id);
            var credential = group.Credentials.Single();

            Assert.Equal(credentialId, credential.Id);
            Assert.Equal("admin", credential.Username);
            Assert.Equal("s3cret", client.GetCredentialPassword(credential.Id));
        }

        [Fact]
        public async Task TheCustomersGroupIsFoundByItsNoteBesideGroupsWithoutNotes()
        {
            var client = Connect("pa55word");
            var rootId = client.GetRootCredentialGroupId();
            client.AddCredentialGroup(new SCredentialGroup { ParentId = rootId, Name = "Intern" });
            client.AddCredentialGroup(new SCredentialGroup { ParentId = rootId, Name = "Customer 4711", Notes = "Kunde 4711" });
            var root = new UiCredentialGroup(client, rootId);
            await root.LoadData();

            Assert.Equal(new[] { "Customer 4711" }, root.GetGroupWithIdentifierNote("Kunde 4711").Select(group => group.Name));
        }

        [Fact]
        public async Task AStoredRootFolderPathOfOnlyTheRootSelectsTheRoot()
        {
            var client = Connect("pa55word");
            var rootId = client.GetRootCredentialGroupId();
            client.AddCredentialGroup(new SCredentialGroup { ParentId = rootId, Name = "Customer 4711" });
            var password = new SecureString();
            foreach (var character in "pa55word")
                password.AppendChar(character);
            var chooser = new ChooseRootFolderViewModel();

            // As the password server settings page with the root chosen and saved before.
            await chooser.Initialize(new ClientManaging("127.0.0.1", _server.Port, "tech", password), rootId, new List<Guid> { rootId });

            Assert.Equal(rootId, chooser.SelectedItem.Id);
        }

        [Fact]
        public void AWrongPasswordFailsTheLogin()
        {
            var client = Connect("wrong");

            var error = Assert.Throws<PassManAuthException>(() => client.GetRootCredentialGroupId());
            Assert.Equal("The user name or password is incorrect.", error.Message);
        }

        [Fact]
        public void AWrongPasswordFailsTheLoginAfterAnotherClientSignedIn()
        {
            Connect("pa55word").GetRootCredentialGroupId();
            var client = Connect("wrong");

            Assert.Throws<PassManAuthException>(() => client.GetRootCredentialGroupId());
        }
    }
}
