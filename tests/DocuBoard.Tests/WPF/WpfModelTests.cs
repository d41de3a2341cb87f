using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Controls.AutomateDashboard;
using Bradefen.Controls.AutomateDashboard.Data;
using Bradefen.Common;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler;
using Bradefen.Interfaces.Administration.Logins;
using Bradefen.Interfaces.BL;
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
using DocuBoard.WPF.Views.SoftwareDeployment.Entities;
using DocuBoard.WPF.Views.SoftwareDeployment.Models;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Device.AssetManagementMacToVendor;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Jobs;
using TaldaLia.Bradefen.WebServices.Entities.WinGet;
using Xunit;

namespace DocuBoard.Tests.WPF
{
    /// <summary>
    /// 010's licence check and monitoring-job model, and 003's automation dashboard (WPF-free classes) against the web service stand-in.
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

        [Fact]
        public async Task SwitchingTheAutomaticReportsOnSavesTheReportsStatusOnly()
        {
            var supplier = new AutomateDashboardSupplier();
            var dashboard = new AutomateDashboardViewModel();
            await dashboard.Initialize(supplier);

            dashboard.ReportsActive = true;

            Assert.Equal(new[] { "SetReportsStatus(True)" }, supplier.Saves);
        }

        [Fact]
        public void ACancelledWinGetUpgradeIsNotShownAsFinished()
        {
            var history = new PatchManagementDeployableJobInstallationHistory(new PatchManagementDeployableJobInstallationHistoryDTO { UpgradeStatus = DeployableJobUpgradeType.Cancelled });

            var row = new PatchManagementDeployableJobHistoryModel(history, null, null, null, null, new WinGetPackageDTO { PackageName = "7-Zip" }, null);

            Assert.Equal(DocuBoard.WPF.Resources.LocalizedStrings.DeploymentJobHistory_UpgradeFinishedWithError + ": ", row.DisplayState);
        }

        private class AutomateDashboardSupplier : IGiveAutomateDashboardData
        {
            public List<string> Saves { get; } = new List<string>();
            public Task<Result<bool>> GetSalesStatus() => Task.FromResult(Result<bool>.AsSuccess(false));
            public Task<Result> SetSalesStatus(bool salesActive) => Save($"SetSalesStatus({salesActive})");
            public Task<Result<bool>> GetProcessingStatus() => Task.FromResult(Result<bool>.AsSuccess(false));
            public Task<Result> SetProcessingStatus(bool processingActive) => Save($"SetProcessingStatus({processingActive})");
            public Task<Result<bool>> GetReportsStatus() => Task.FromResult(Result<bool>.AsSuccess(false));
            public Task<Result> SetReportsStatus(bool reportsActive) => Save($"SetReportsStatus({reportsActive})");
            public Task<Result<int>> GetAutoResponseOffersAmount() => Task.FromResult(Result<int>.AsSuccess(0));
            public Task<Result<int>> GetCustomersWithOpenPositionsCount() => Task.FromResult(Result<int>.AsSuccess(0));
            public Task<Result<decimal>> GetCustomersWithOpenPositionsTotalEuro() => Task.FromResult(Result<decimal>.AsSuccess(0));
            public Task<Result<int>> GetAutoTicketsAmount() => Task.FromResult(Result<int>.AsSuccess(0));
            public Task<Result<List<AutomateTask>>> GetAutoTicketTasks() => Task.FromResult(Result<List<AutomateTask>>.AsSuccess(new List<AutomateTask>()));
            public Task<Result<List<AutomateReport>>> GetAutoReports() => Task.FromResult(Result<List<AutomateReport>>.AsSuccess(new List<AutomateReport>()));
            public Task<Result> SendCustomersWithOpenPositionsPaymentRequest() => Task.FromResult(Result.AsSuccess());
            public void ShowErrorMessage(string message) => Saves.Add("Error: " + message);

            private Task<Result> Save(string call)
            {
                Saves.Add(call);
                return Task.FromResult(Result.AsSuccess());
            }
        }
    }
}
