using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Castle.DynamicProxy;
using Castle.MicroKernel.Registration;
using DocuBoard.BL.DHCP.Contracts;
using DocuBoard.BL.VariableWizard.Actions.Inventory.DHCP;
using DocuBoard.BL.VariableWizard.Actions.Inventory.DNS;
using DocuBoard.BL.VariableWizard.Actions.Inventory.Exchange;
using DocuBoard.BL.VariableWizard.Actions.Inventory.MsSql;
using DocuBoard.BL.VariableWizard.Actions.Uninstallation;
using DocuBoard.BL.VariableWizard.SerializableEndActions;
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.WizardData.AdministratorLogin;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.DHCP;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.DNS;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.Exchange;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.MsSql;
using DocuBoard.BL.VariableWizard.WizardData.Uninstallation;
using DocuBoard.BL.VariableWizard.WizardData.WindowsInventory;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Inventory.Contracts;
using DocuBoard.Contracts.SqlServerInstance.Contracts;
using DocuBoard.Contracts.SqlServerInstance.DataObjects;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.Tests.Connection;
using Bradefen.Data.WebServices.Accounts;
using Bradefen.Interfaces.ScheduledTask;
using Bradefen.Data.WebServices.Monitoring;
using Newtonsoft.Json;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.ScheduledTask;
using Xunit;

namespace DocuBoard.Tests.BL
{
    /// <summary>
    /// The wizard's end actions (inventories, their scheduling, uninstalling) as the status page and the Windows service run them.
    /// </summary>
    public class WizardEndActionRuleTests : BlTestBase
    {
        public WizardEndActionRuleTests(BradefenServerFixture fixture) : base(fixture)
        {
            // As 005's ViewModelInstaller registers the end actions; the images (010's ImageService) are not drawn here.
            Register(Component.For<IImageService>().Instance(new ProxyGenerator().CreateInterfaceProxyWithoutTarget<IImageService>(new NoImage())),
                     Component.For<DNSInventoryWizardEndAction>().LifestyleTransient(),
                     Component.For<ExchangeInventoryWizardEndAction>().LifestyleTransient(),
                     Component.For<UninstallSoftwareEndAction>().LifestyleTransient());
        }

        internal sealed class NoImage : IInterceptor
        {
            public void Intercept(IInvocation invocation)
            {
            }
        }

        private static SerializableEndActionDNS DnsRun(params string[] hosts) => new SerializableEndActionDNS
        {
            DNSData = new DNSInventoryWizardData(hosts.ToList()),
            AdCredentials = new InventoryWizardPageDomainLoginSelected("lab", "admin", "pw", true)
        };

        /// <summary>
        /// The DNS inventory: a server whose WMI inventory fails here ends as a warning with the failure;
        /// the action itself still finishes and nothing is saved.
        /// </summary>
        [Fact]
        public async Task AHostWhoseInventoryFailsEndsAsAWarningAndTheActionFinishes()
        {
            var action = Get<DNSInventoryWizardEndAction>();
            action.SetData(DnsRun("127.0.0.1"));

            await action.RunAction();

            var host = action.PageResult.Parts.Single();
            Assert.Equal(VariableWizardSuccessState.Warning, host.SuccessState);
            Assert.False(string.IsNullOrEmpty(host.FinishedMessage));
            Assert.Equal(VariableWizardSuccessState.Success, action.PageResult.SuccessState);
            Assert.Empty(Calls);
        }

        /// <summary>
        /// The DHCP inventory: a server that is read (the read is answered here) but whose save the web service refuses
        /// ends as a warning with the failure, not as saved.
        /// </summary>
        [Fact]
        public async Task ADhcpServerWhoseSaveIsRefusedEndsAsAWarning()
        {
            var action = new DHCPInventoryWizardEndAction(new ProxyGenerator().CreateInterfaceProxyWithTarget(Get<IDHCPService>(), new ReadDhcpServer()), Get<IImageService>());
            action.SetData(new SerializableEndActionDHCP
            {
                DHCPData = new DHCPInventoryWizardData(new List<string> { "dhcp1" }),
                AdCredentials = new InventoryWizardPageDomainLoginSelected("lab", "admin", "pw", true),
                Customer = new AccountSearchItemDTO { I3D = 4 }
            });
            ConnectionSettings("wrong");

            await action.RunAction();

            Assert.Equal(VariableWizardSuccessState.Warning, action.PageResult.Parts.Single().SuccessState);
        }

        private sealed class ReadDhcpServer : IInterceptor
        {
            public void Intercept(IInvocation invocation)
            {
                if (invocation.Method.Name == nameof(IDHCPService.FetchDHCPServerDetails))
                {
                    invocation.ReturnValue = Task.FromResult(new AssetManagementDHCPServerConfigurationDTO { ServerName = "dhcp1" });
                    return;
                }

                invocation.Proceed();
            }
        }

        /// <summary>
        /// The Linux inventory: a machine that is read (the read is answered here) but whose save the web service refuses ends
        /// as an error, not as saved.
        /// </summary>
        [Fact]
        public async Task ALinuxMachineWhoseSaveIsRefusedEndsAsAnError()
        {
            var action = new DocuBoard.BL.VariableWizard.Actions.Inventory.Linux.LinuxInventoryWizardEndAction(Get<IImageService>(),
                new ProxyGenerator().CreateInterfaceProxyWithoutTarget<DocuBoard.Contracts.LinuxSystem.ILinuxBrowser>(new ReadLinuxMachine()), Get<IAssetManagementServerService>());
            action.OnOtherPagePushData(null, new InventoryWizardPageCustomerSelected(new AccountSearchItemDTO { I3D = 4 }));
            action.OnOtherPagePushData(null, new DocuBoard.BL.VariableWizard.WizardData.Inventory.Linux.LinuxInventoryWizardData(
                new List<DocuBoard.DataObjects.Entities.ExternalSystemMachine> { new DocuBoard.DataObjects.Entities.ExternalSystemMachine { IpAddressOrHostname = "web1" } }));
            ConnectionSettings("wrong");

            await action.RunAction();

            Assert.Equal(VariableWizardSuccessState.Error, action.PageResult.Parts.Single().SuccessState);
        }

        private sealed class ReadLinuxMachine : IInterceptor
        {
            public void Intercept(IInvocation invocation) => invocation.ReturnValue = Task.FromResult(Tuple.Create(
                DocuBoard.Common.Helper.Result<AssetManagementWMIInformationDTO>.AsSuccess(new AssetManagementWMIInformationDTO
                    { AssetManagementDeviceDTO = new[] { new AssetManagementDeviceDTO { ShortName = "web1" } } }), (string)null));
        }

        /// <summary>
        /// A Mac whose inventory the web service refuses to save ends as an error, not as done.
        /// </summary>
        [Fact]
        public async Task AMacWhoseSaveIsRefusedEndsAsAnError()
        {
            var action = new DocuBoard.BL.VariableWizard.Actions.MacInventory.MacInventoryWizardEndAction(Get<IImageService>(),
                new ProxyGenerator().CreateInterfaceProxyWithoutTarget<DocuBoard.Contracts.MacSystem.IMacBrowser>(new ReadMac()), Get<IAssetManagementServerService>());
            action.OnOtherPagePushData(null, new InventoryWizardPageCustomerSelected(new AccountSearchItemDTO { I3D = 4 }));
            action.OnOtherPagePushData(null, new DocuBoard.BL.VariableWizard.WizardData.MacInventory.MacInventoryWizardData(
                new List<DeviceConnectionInformation> { new DeviceConnectionInformation { HostnameOrIpAddress = "mac1" } }));
            ConnectionSettings("wrong");

            await action.RunAction();

            Assert.Equal(VariableWizardSuccessState.Error, action.PageResult.Parts.Single().SuccessState);
        }

        private sealed class ReadMac : IInterceptor
        {
            public void Intercept(IInvocation invocation) => invocation.ReturnValue = Task.FromResult(
                DocuBoard.Common.Helper.Result<AssetManagementWMIInformationDTO>.AsSuccess(new AssetManagementWMIInformationDTO
                    { AssetManagementDeviceDTO = new[] { new AssetManagementDeviceDTO { ShortName = "mac1" } } }));
        }

        /// <summary>
        /// The status page's summary of a Linux inventory of two machines names their number.
        /// </summary>
        [Fact]
        public void ALinuxInventorysSummaryNamesTheNumberOfMachines()
        {
            var action = new DocuBoard.BL.VariableWizard.Actions.Inventory.Linux.LinuxInventoryWizardEndAction(Get<IImageService>(), null, null);
            action.OnOtherPagePushData(null, new DocuBoard.BL.VariableWizard.WizardData.Inventory.Linux.LinuxInventoryWizardData(new List<DocuBoard.DataObjects.Entities.ExternalSystemMachine>
                { new DocuBoard.DataObjects.Entities.ExternalSystemMachine { IpAddressOrHostname = "web1" }, new DocuBoard.DataObjects.Entities.ExternalSystemMachine { IpAddressOrHostname = "web2" } }));

            Assert.Equal("2 Linux-Systeme werden inventarisiert.", action.GetTaskSummary().Description);
        }

        /// <summary>
        /// The SQL inventory of two servers (the domain login fails here, so each is saved without databases): the action is
        /// finished only once the last server is saved.
        /// </summary>
        [Fact]
        public async Task ASqlInventoryOfTwoServersFinishesAfterBothAreSaved()
        {
            var action = new MsSqlInventoryWizardEndAction(Get<IImageService>(), Get<ISqlServerinstance>(), Get<IAssetManagementSqlServerService>());
            action.OnOtherPagePushData(null, new InventoryWizardPageCustomerSelected(new AccountSearchItemDTO { I3D = 4 }));
            action.OnOtherPagePushData(null, new InventoryWizardPageDomainLoginSelected("lab", "admin", "pw", true));
            action.OnOtherPagePushData(null, new MsSqlInventoryWizardData(new List<SqlInstanceDataObject> { new SqlInstanceDataObject { ServerName = "127.0.0.1" }, new SqlInstanceDataObject { ServerName = "localhost" } }));
            string[] callsWhenFinished = null;
            action.PageResult.PropertyChanged += (sender, e) => callsWhenFinished = e.PropertyName == "SuccessState" ? callsWhenFinished ?? Calls : callsWhenFinished;

            await action.RunAction();

            Assert.Equal(Calls, callsWhenFinished);
        }

        /// <summary>
        /// The e-mail server inventory of ten hosts that all fail at once (none can be read here): each host's row ends
        /// with its failure and the action itself still finishes.
        /// </summary>
        [Fact]
        public async Task TenMailServersThatAllFailAtOnceEndTheirRowsAndTheActionFinishes()
        {
            var action = Get<ExchangeInventoryWizardEndAction>();
            action.OnOtherPagePushData(null, new InventoryWizardPageDomainLoginSelected("lab", "admin", "pw", true));
            action.OnOtherPagePushData(null, new ExchangeInventoryWizardData(Enumerable.Range(1, 10).Select(i => new DeviceConnectionInformation { HostnameOrIpAddress = "127.0.0." + i }).ToList(), false, false));

            await action.RunAction();

            Assert.All(action.PageResult.Parts, host => Assert.Equal(VariableWizardSuccessState.Cancelled, host.SuccessState));
            Assert.Equal(VariableWizardSuccessState.Success, action.PageResult.SuccessState);
        }

        /// <summary>
        /// An end action whose work throws ends as an error and the exception reaches the caller.
        /// </summary>
        [Fact]
        public async Task AnEndActionThatThrowsEndsAsAnErrorAndPassesTheExceptionOn()
        {
            var action = Get<DNSInventoryWizardEndAction>();

            await Assert.ThrowsAsync<NullReferenceException>(action.RunAction);

            Assert.Equal(VariableWizardSuccessState.Error, action.PageResult.SuccessState);
        }

        /// <summary>
        /// A wizard run that the user schedules is stored as a scheduled task, and the Windows service restores the end action from it.
        /// </summary>
        [Fact]
        public async Task AScheduledRunIsStoredAndRestoredAsTheSameEndAction()
        {
            var planned = Get<DNSInventoryWizardEndAction>();
            planned.SetData(DnsRun("dns1", "dns2"));
            var container = new WizardActionsContainer { Actions = { planned.ToSerializableEndAction() } };
            var tasks = Get<IScheduledTaskService>();

            await tasks.SaveOrUpdateScheduledTasks(new List<StoredScheduledTaskDTO> { new StoredScheduledTaskDTO { Data = JsonConvert.SerializeObject(container) } });
            var stored = JsonConvert.DeserializeObject<WizardActionsContainer>((await tasks.GetScheduledTasks(new StoredScheduledTaskFilter())).Data.Last().Data).Actions.Single();
            var restored = Get<DNSInventoryWizardEndAction>();
            restored.SetData(JsonConvert.DeserializeObject<SerializableEndActionDNS>(stored.Item2));

            Assert.Equal(SerializableEndActionType.DNSInventoryWizardEndAction, stored.Item1);
            Assert.Equal(planned.GetTaskSummary().Description, restored.GetTaskSummary().Description);
        }

        /// <summary>
        /// Uninstalling software: a program whose removal fails (no C: drive here) is marked cancelled; the device's
        /// inventory is still read, cleared and written back.
        /// </summary>
        [Fact]
        public async Task UninstallingAProgramWhoseRemovalFailsCancelsItAndStillRefreshesTheInventory()
        {
            var action = Get<UninstallSoftwareEndAction>();
            action.OnOtherPagePushData(null, new InventoryWizardPageDomainLoginSelected("lab", "admin", "pw", true));
            action.OnOtherPagePushData(null, new UninstallationWizardDevices
            {
                UninstallationDevices = new List<UninstallationDeviceInformation>
                {
                    new UninstallationDeviceInformation
                    {
                        Device = new AssetManagementDeviceDTO { I3D = 7, ShortName = "localhost" },
                        Applications = new List<AssetManagementApplicationDTO> { new AssetManagementApplicationDTO { I3D = 31, DisplayName = "7-Zip", UninstallString = "msiexec /x {7Z}" } }
                    }
                }
            });

            await action.RunAction();

            var device = action.PageResult.Parts.Single();
            Assert.Equal(VariableWizardSuccessState.Cancelled, device.Parts.Single().SuccessState);
            Assert.Equal(VariableWizardSuccessState.Success, device.SuccessState);
            Assert.Equal(new[] { "GetAllAssetManagementApplication", "DeleteAssetManagementApplication", "UpdateApplications" }, Calls);
        }
    }
}
