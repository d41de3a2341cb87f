using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Interfaces.Administration.Logins;
using Bradefen.Interfaces.RMMMonitoring.ConditionalAssignment;
using Castle.MicroKernel.Registration;
using DevExpress.Mvvm;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Inventory;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.Tests.BL;
using DocuBoard.Tests.Connection;
using DocuBoard.WPF.Exceptions;
using DocuBoard.WPF.Setup;
using DocuBoard.WPF.Views.Monitoring.Bundle.BundleAssignment.Entities;
using DocuBoard.WPF.Views.Monitoring.Jobs.Entities;
using DocuBoard.WPF.Views.Monitoring.Jobs.Models;
using DocuBoard.WPF.Views.Settings.Monitoring.SystemSettings.MacAddressVendors;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Device.AssetManagementMacToVendor;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Jobs;
using Xunit;

namespace DocuBoard.Tests.WPF
{
    /// <summary>
    /// 010's licence check and monitoring-job model (WPF-free classes) against the web service stand-in.
    /// </summary>
    public class WpfModelTests : BlTestBase
    {
        public WpfModelTests(BradefenServerFixture fixture) : base(fixture)
        {
            // As 010's ServiceInstaller.
            Register(Component.For<IAuthenticationHandler>().ImplementedBy<AuthenticationHandler>().LifestyleTransient());
        }

        [Fact]
        public async Task OpeningSupRemoWithoutItsLicenceIsRefused()
        {
            // As the bootstrapper after sign-in, then SupRemoConfigurationViewModel.
            await Get<ILicenceService>().LoadRelevantLicenses();
            var handler = Get<IAuthenticationHandler>();

            var refused = Assert.Throws<AuthenticationHandlerException>(() => handler.ThrowOnMissingLicense.SetRequiredLicenses(ApplicationKind.BrimevanSupRemo));

            Assert.False(refused.AuthenticationHandler.HasLicense);
            Assert.Equal(new[] { nameof(ApplicationKind.BrimevanSupRemo) }, refused.AuthenticationHandler.MissingLicenses.Select(x => x.Name));
            Assert.Contains("CheckHasLicense", Calls);
        }

        [Fact]
        public async Task AMonitoringJobShowsOnlyItsOwnConditionalAssignments()
        {
            // The job editor adds its rule as a monitoring job's; an antivirus policy with the same I3D has its own.
            var service = Get<IMonConditionalAssignmentService>();
            await service.SaveOrUpdateMonConditionalAssignments(new List<MonConditionalAssignment>
            {
                new MonConditionalAssignment(7, MonConditionalAssignmentParentType.MonitoringJob) { Name = "Alle Server" },
                new MonConditionalAssignment(7, MonConditionalAssignmentParentType.Antivirus) { Name = "Alle Clients" }
            }.Select(x => x.ToDto()).ToList());
            var job = new MonJobModel(new MonJob(new MonJobDTO { I3D = 7, Name = "Neustart" }), service);

            await job.Initialize(true, new List<int>());

            Assert.Equal(new[] { "Alle Server" }, job.ConditionalAssignments.Select(x => x.Name));
        }

        [Fact]
        public async Task AMacWrittenWithDashesFindsItsStoredVendor()
        {
            var vendors = Get<IMacToVendorService>();
            await vendors.SaveOrUpdateMacToVendorObjects(new List<AssetManagementMacToVendorObjectDTO> { new AssetManagementMacToVendorObjectDTO { MacAddress = "001A2B", VendorName = "Acme" } });
            var page = new MacVendorManagementViewModel(vendors) { NewMacAddress = "00-1a-2b-3c-4d-5e", NewVendor = "Acme" };

            await ((AsyncCommand)page.ValidateNewMacAddressCommand).ExecuteAsync(null);

            Assert.Equal("Acme", page.ExistingMacAddressObject?.VendorName);
        }
    }
}
