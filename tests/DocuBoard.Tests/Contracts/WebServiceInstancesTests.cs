using System;
using System.Linq;
using DocuBoard.Contracts.ExchangeServer.DataObjects;
using Xunit;

namespace DocuBoard.Tests.Contracts
{
    /// <summary>
    /// Setting up the connection and switching the instance: the web service settings keep several instances in one stored
    /// WebServiceInstancesCollectionDTO; switching the instance changes the active one, and a
    /// stored single login is taken over as the first instance.
    /// </summary>
    public class WebServiceInstancesTests
    {
        private static WebServiceInstanceDTO Instance(string name, string url) =>
            new WebServiceInstanceDTO { Name = name, WebserviceURL = url, Username = "admin" };

        [Fact]
        public void SwitchingTheInstanceLeavesOnlyTheChosenOneActive()
        {
            var collection = new WebServiceInstancesCollectionDTO();
            var production = Instance("Production", "https://127.0.0.1:8443/");
            var test = Instance("Test", "https://127.0.0.1:9443/");
            collection.AddInstance(production);
            collection.AddInstance(test);
            Assert.Same(production, collection.GetActiveInstance());

            collection.SetActiveInstance(test.InstanceId);

            Assert.Same(test, collection.GetActiveInstance());
            Assert.Equal(test.InstanceId, collection.ActiveInstanceId);
            Assert.False(production.IsActive);
            Assert.Single(collection.Instances, instance => instance.IsActive);
        }

        [Fact]
        public void AnUnknownInstanceKeepsTheStoredActiveOne()
        {
            var collection = new WebServiceInstancesCollectionDTO();
            var production = Instance("Production", "https://127.0.0.1:8443/");
            collection.AddInstance(production);

            collection.SetActiveInstance(Guid.NewGuid());

            Assert.False(production.IsActive);
            Assert.Same(production, collection.GetActiveInstance());
        }

        [Fact]
        public void RemovingTheActiveInstanceHandsOverToTheFirstLeft()
        {
            var collection = new WebServiceInstancesCollectionDTO();
            var first = Instance("First", "https://127.0.0.1:8443/");
            var second = Instance("Second", "https://127.0.0.1:9443/");
            var third = Instance("Third", "https://127.0.0.1:10443/");
            collection.AddInstance(first);
            collection.AddInstance(second);
            collection.AddInstance(third);
            collection.SetActiveInstance(third.InstanceId);

            collection.RemoveInstance(third.InstanceId);

            Assert.Same(first, collection.GetActiveInstance());
            Assert.True(first.IsActive);
            Assert.Equal(new[] { "First", "Second" }, collection.Instances.Select(instance => instance.Name));
        }

        [Fact]
        public void ANewNameIsNumberedPastTheTakenOnesIgnoringCase()
        {
            var collection = new WebServiceInstancesCollectionDTO();
            collection.AddInstance(Instance("Prod", "https://127.0.0.1:8443/"));
            collection.AddInstance(Instance("PROD (2)", "https://127.0.0.1:9443/"));

            Assert.Equal("prod (3)", collection.GetUniqueName("prod"));
            Assert.Equal("Staging", collection.GetUniqueName("Staging"));
        }

        [Fact]
        public void TheStoredSingleLoginBecomesTheActiveInstance()
        {
            var legacy = new BradefenAuthenticationDTO
            {
                WebserviceURL = "https://127.0.0.1:8443/",
                Username = "admin",
                Password = "secret",
                UseCustomProxy = true,
                ProxyAddress = "127.0.0.1",
                ProxyPort = 3128
            };
            var collection = new WebServiceInstancesCollectionDTO();

            collection.AddInstance(WebServiceInstanceDTO.FromBradefenAuthenticationDTO(legacy, "Standard"));
            var login = collection.GetActiveInstance().ToBradefenAuthenticationDTO();

            Assert.Equal("Standard", collection.GetActiveInstance().Name);
            Assert.Equal(legacy.WebserviceURL, login.WebserviceURL);
            Assert.Equal(legacy.Password, login.Password);
            Assert.Equal(3128, login.ProxyPort);
        }
    }
}
