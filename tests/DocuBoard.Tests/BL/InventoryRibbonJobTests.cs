using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Castle.DynamicProxy;
using Castle.MicroKernel.Registration;
using DocuBoard.BL.InventoryServices;
using DocuBoard.BL.Mail;
using DocuBoard.BL.VariableWizard.Actions.SnmpInventory;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.SnmpInventory;
using DocuBoard.Common.Extensions;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.DriverDepot;
using DocuBoard.Contracts.Bradefen.License;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.Inventory.Contracts;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.Inventory.Interfaces;
using DocuBoard.Tests.Inventory;
using Bradefen.Data.WebServices.Accounts;
using DocuBoard.Contracts.SupRemo;
using DocuBoard.Contracts.ZenvirixAgent;
using DocuBoard.Tests.Connection;
using Bradefen.Interfaces.ScheduledTask;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.ScheduledTask;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.DocuBoard;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot;
using TaldaLia.Bradefen.WebServices.Entities.License;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.CustomSettings;
using TaldaLia.Bradefen.WebServices.Entities.ClickCounter;
using Bradefen.Data.WebServices.Mail;
using TaldaLia.Bradefen.WebServices.Entities.SupRemo;
using TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent;
using Xunit;

namespace DocuBoard.Tests.BL
{
    /// <summary>
    /// Jobs 28-45: what the inventory wizards' end actions, the ribbon's screens and the settings dialog save.
    /// </summary>
    public class InventoryRibbonJobTests : BlTestBase
    {
        public InventoryRibbonJobTests(BradefenServerFixture fixture) : base(fixture)
        {
        }

        [Fact]
        public async Task Job28_WindowsScanIsSavedForTheCustomer()
        {
            await Get<IAssetManagementServerService>().SaveAssetManagementWmiInformationAsync(new AssetManagementWMIInformationDTO(), 4, null);

            Assert.Equal(new[] { "SaveAssetManagementWmiInformation" }, Calls);
        }

        /// <summary>
        /// Job 29: the SNMP wizard's end action, as the container builds it, scans the range's one
        /// agent (on 127.0.0.1) and saves what the agent answered for the chosen customer: a switch
        /// (bridge MIB, no forwarding, no Printer MIB: the agent answers that OID noSuchObject) is
        /// typed a switch.
        /// </summary>
        [Fact]
        public async Task Job29_SnmpScanOfARangeIsSavedForTheCustomer()
        {
            // As 005's installers register the end action and the inventory logger; INetworkBrowser is NetworkBrowser.
            Register(Component.For<IImageService>().Instance(new ProxyGenerator().CreateInterfaceProxyWithoutTarget<IImageService>(new WizardEndActionRuleTests.NoImage())),
                     Component.For<IInventoryLogger>().ImplementedBy<InventoryLogger>(),
                     Component.For<SnmpInventoryWizardEndAction>().LifestyleTransient());
            var action = Get<SnmpInventoryWizardEndAction>();
            action.OnOtherPagePushData(null, new InventoryWizardPageCustomerSelected(new AccountSearchItemDTO { I3D = 4 }));
            action.OnOtherPagePushData(null, new SnmpInventoryWizardData(new List<SnmpRangeViewModel> { new SnmpRangeViewModel { RangeFrom = "127.0.0.1", RangeTo = "127.0.0.1", Community = "public" } }, new List<ExcludedIpViewModel>(), null));

            using (new LoopbackSnmpAgent(new Dictionary<string, byte[]>
            {
                { "1.3.6.1.2.1.1.5.0", LoopbackSnmpAgent.Text("sw01.lab.local") },
                { "1.3.6.1.2.1.1.2.0", LoopbackSnmpAgent.Text("1.3.6.1.4.1.9.1.516") },
                { "1.3.6.1.2.1.1.6.0", LoopbackSnmpAgent.Text("Serverraum") },
                { "1.3.6.1.2.1.4.1.0", LoopbackSnmpAgent.Integer(2) },
                { "1.3.6.1.2.1.17.1.2.0", LoopbackSnmpAgent.Integer(24) }
            }))
            {
                await action.RunAction();
            }

            Assert.Equal(VariableWizardSuccessState.Success, action.PageResult.Parts.Single().SuccessState);
            var saved = (await Get<IAssetManagementSnmpService>().GetAllAssetManagementSnmpDetailByCustomer(4)).Data.Single();
            Assert.Equal(new[] { "sw01", "1.3.6.1.4.1.9.1.516", "Serverraum", "127.0.0.1", "Switch" }, new[] { saved.DeviceName, saved.DeviceOID, saved.Location, saved.IPAddress, saved.DeviceType });
        }

        [Fact]
        public async Task Job30_SqlServerIsSaved()
        {
            var saved = await Get<IAssetManagementSqlServerService>().SaveAssetManagementSqlServer(new AssetManagementSQLServerDTO { DeviceName = "sql1", CustomerI3D = 4 });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal("sql1", saved.Data.DeviceName);
            Assert.NotEqual(0, saved.Data.I3D);
        }

        [Fact]
        public async Task Job31_DnsServerIsSaved()
        {
            var saved = await Get<IAssetManagementServerService>().SaveAssetManagementDnsServer(new AssetManagementDNSServerDTO { IPAddress = "10.0.0.2" });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal("10.0.0.2", saved.Data.IPAddress);
        }

        [Fact]
        public async Task Job32_BackupJobIsSaved()
        {
            var saved = await Get<IAssetManagementBackupJobService>().SaveAssetManagementBackupJobAsync(new AssetManagementBackupJobDTO { ErrorReason = "Band voll" });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal("Band voll", saved.Data.ErrorReason);
        }

        [Fact]
        public async Task Job33_PrinterCounterIsSaved()
        {
            var saved = await Get<IAssetManagementServerService>().SaveClickCounter(new DeviceClickCounterUnassignedDTO { CounterType = "Color", CounterValue = "1200" });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal(new[] { "SaveClickCounter" }, Calls);
        }

        [Fact]
        public async Task Job35_ScheduledTaskPreviewsAndDelete()
        {
            var tasks = Get<IScheduledTaskService>();

            var previews = await tasks.GetScheduledTaskPreviews(new StoredScheduledTaskFilter());
            var deleted = await tasks.DeleteScheduledTasks(new StoredScheduledTaskFilter());

            Assert.True(previews.IsSuccess, previews.Message);
            Assert.True(deleted.IsSuccess, deleted.Message);
            Assert.Equal(new[] { "GetScheduledTaskPreviews", "DeleteScheduledTasks" }, Calls);
        }

        [Fact]
        public async Task Job36_SoftwareIsClassified()
        {
            var saved = await Get<ISoftwareClassificationService>().SetClassification(new AssetManagementApplicationClassificationProductsDTO { IsDsgvoRelevant = true });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.True(saved.Data.IsDsgvoRelevant);
        }

        [Fact]
        public async Task Job37_LicenceContainerIsSaved()
        {
            var saved = await Get<IAssetManagementLicenseService>().SaveOrUpdateAssetManagementLicenseContainer(new List<AssetManagementLicenseContainerDTO> { new AssetManagementLicenseContainerDTO { Name = "Office" } });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal("Office", saved.Data.Single().Name);
        }

        [Fact]
        public async Task Job38_DriverIsSaved()
        {
            var saved = await Get<IDriverDepotService>().SaveOrUpdateDriverDepotDriver(new AssetManagementDriverDepotDriverDTO { Name = "HP UPD" });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal("HP UPD", saved.Data.Name);
        }

        /// <summary>Job 39: without the documentation report group the PDF is not asked for.</summary>
        [Fact]
        public async Task Job39_ReportFailsWhenTheReportGroupCannotBeRead()
        {
            ConnectionSettings("wrong");

            var pdf = await Get<IReportService>().CreateReportAsPdf(1, new DocumentationReportParameters(4));

            Assert.True(pdf.IsError);
            Assert.DoesNotContain("GetReportPdfStream", Calls);
        }

        [Fact]
        public async Task Job41_FolderInformationIsSaved()
        {
            var saved = await Get<IAssetManagementFolderService>().SaveAssetManagementFolderInformations(new List<AssetManagementFolderInformationDTO> { new AssetManagementFolderInformationDTO { FolderName = "Daten" } });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal("Daten", saved.Data.Single().FolderName);
        }

        [Fact]
        public async Task Job42_DesignSettingsAreSaved()
        {
            var saved = await Get<IAssetManagementServerService>().SaveOrUpdateCustomBrimeVanDesignSettings(new CustomBrimeVanDesignSettingsDTO { UseCustomCompanyLogo = true });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.True(saved.Data.UseCustomCompanyLogo);
        }

        [Fact]
        public async Task Job43_AgentPersonalizationIsSaved()
        {
            var saved = await Get<IZenvirixAgentPersonalizationSettingsService>().SaveOrUpdateZenvirixAgentPersonalizationSettings(new ZenvirixAgentPersonalizationSettingsDTO { CompanyColor = "#004080" });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal("#004080", saved.Data.CompanyColor);
        }

        [Fact]
        public async Task Job44_MailSettingsAreSaved()
        {
            var saved = await Get<IMailSettingsService>().UpdateMailSettings(new MailSettingsDTO { FontFamily = "Arial" });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.Equal("Arial", (await Get<IMailSettingsService>().GetMailSettings()).Data.FontFamily);
        }

        [Fact]
        public async Task Job45_SupRemoSettingsAreSaved()
        {
            var saved = await Get<ISupRemoService>().SaveOrUpdateSupRemoSettings(new SupRemoSettingsDTO { AllowSetOwnPassword = true });

            Assert.True(saved.IsSuccess, saved.Message);
            Assert.True(saved.Data.AllowSetOwnPassword);
        }
    }
}
