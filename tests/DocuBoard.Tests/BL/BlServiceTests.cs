using System;
using System.Collections.Generic;
using System.Linq;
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
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.ScheduledTask;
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
                Assert.NotNull(_container.Resolve(service));
            }
        }

        /// <summary>
        /// Job 80: the Windows service saves its scheduled tasks and reads them back.
        /// </summary>
        [Fact]
        public async Task ScheduledTasksAreSavedAndReadBackThroughTheWebService()
        {
            SignIn(BradefenServerFixture.Password);
            var service = _container.Resolve<IScheduledTaskService>();

            var saved = await service.SaveOrUpdateScheduledTasks(new List<StoredScheduledTaskDTO> { new StoredScheduledTaskDTO { Data = "{\"Actions\":[]}" } });
            var read = await service.GetScheduledTasks(new StoredScheduledTaskFilter());

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.True(read.IsSuccess, read.Message);
            Assert.Contains(read.Data, x => x.Data == "{\"Actions\":[]}");
        }

        /// <summary>
        /// Job 1: the licences are loaded at sign-in; a licence the server refuses stays refused.
        /// </summary>
        [Fact]
        public async Task LicencesTheServerRefusesAreNotGranted()
        {
            SignIn(BradefenServerFixture.Password);
            var licences = _container.Resolve<ILicenceService>();

            var loaded = await licences.LoadRelevantLicenses();

            Assert.True(loaded.IsSuccess);
            Assert.Contains("CheckHasLicense", _fixture.Server.Calls);
            Assert.False(licences.CheckLicence(LicenseGuids.BrimevanPro));
        }

        /// <summary>
        /// An error answer becomes an error Result, not an empty success.
        /// </summary>
        [Fact]
        public async Task AFailedSignInGivesAnErrorResult()
        {
            SignIn("wrong");
            DocuBoard.Common.Extensions.TicketManager.Ticket = "expired";

            var read = await _container.Resolve<IScheduledTaskService>().GetScheduledTasks(new StoredScheduledTaskFilter());

            Assert.True(read.IsError);
        }
    }
}
