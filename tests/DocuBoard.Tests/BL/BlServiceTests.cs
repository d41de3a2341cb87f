using System.Threading.Tasks;
using Castle.Windsor;
using DocuBoard.BL.DHCP.Contracts;
using DocuBoard.BL.Windsor;
using DocuBoard.Contracts.Check.Contracts;
using DocuBoard.Contracts.EvteTo.Contracts;
using DocuBoard.Contracts.ExchangeServer.Contracts;
using DocuBoard.Contracts.HyperV.Contracts;
using DocuBoard.Contracts.IIS.Contracts;
using DocuBoard.Contracts.StartupProgram;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Inventory.Contracts;
using DocuBoard.DAL.Common;
using DocuBoard.DataObjects.Entities;
using DocuBoard.Tests.Connection;
using Bradefen.Interfaces.ScheduledTask;
using Xunit;

namespace DocuBoard.Tests.BL
{
    /// <summary>
    /// The BL services as the program gets them: from a container built with 005's installer,
    /// calling the web service stand-in. (The view-model installer is left out: it would load the
    /// WPF assemblies, which do not run here.)
    /// </summary>
    [Collection("The one web service session")]
    public class BlServiceTests : IClassFixture<BradefenServerFixture>
    {
        private readonly BradefenServerFixture _fixture;
        private readonly WindsorContainer _container = new WindsorContainer();

        public BlServiceTests(BradefenServerFixture fixture)
        {
            _fixture = fixture;
            _container.Install(new BradefenInstaller());
        }

        private void SignIn(string password)
        {
            ConnectionGenericRestfulService.Instance.ConnectionSettingsInstance = new ConnectionSettings
            {
                WebserviceUrl = _fixture.Url,
                Username = BradefenServerFixture.UserName,
                Password = password
            };
        }

        [Fact]
        public void ServicesTheScreensAndTheWindowsServiceResolveComeFromTheContainer()
        {
            foreach (var service in new[]
                     {
                         typeof(ILicenceService), typeof(IUserRightsService), typeof(IScheduledTaskService),
                         typeof(IAssetManagementEventlogService), typeof(ICustomerSiteService), typeof(IEmployeeService),
                         typeof(IUserLoginInformationService), typeof(IContactPersonService), typeof(DocuBoard.BL.Mail.IMailSettingsService), typeof(DocuBoard.BL.Bradefen.Deployment.DeploymentRules.IDeploymentRetryJobsService),
                         typeof(IDHCPService), typeof(IIISService), typeof(IHyperVService), typeof(IExchangeServerService), typeof(IExchangePowerShellService), typeof(IVMWareService), typeof(ICheckService), typeof(ICheckBradefenService), typeof(IInventoryStatusService), typeof(IStartupProgramService)
                     })
            {
                _container.Resolve(service);
            }
        }

        /// <summary>
        /// The licences are loaded at sign-in; a licence the server refuses stays refused.
        /// </summary>
        [Fact]
        public async Task LicencesTheServerRefusesAreNotGranted()
        {
            SignIn(BradefenServerFixture.Password);
            var licences = _container.Resolve<ILicenceService>();

            await licences.LoadRelevantLicenses();

            Assert.Contains("CheckHasLicense", _fixture.Server.Calls);
            Assert.False(licences.CheckLicence(LicenseGuids.BrimevanPro));
        }
    }
}
