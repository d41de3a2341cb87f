using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Interfaces.ScheduledTask;
using Castle.DynamicProxy;
using Castle.MicroKernel.Registration;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.Actions.Inventory.DNS;
using DocuBoard.BL.VariableWizard.SerializableEndActions;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.Inventory.DNS;
using DocuBoard.Contracts.Images;
using DocuBoard.Contracts.Inventory.Contracts;
using DocuBoard.Tests.BL;
using DocuBoard.Tests.Connection;
using DocuBoard.WPF.Views.ScheduledTasks.Entities;
using DocuBoard.WPF.Views.ScheduledTasks.Logic;
using Newtonsoft.Json;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.ScheduledTask;
using Xunit;

namespace DocuBoard.Tests.WindowsService
{
    /// <summary>
    /// The Windows service's loop over the scheduled tasks of this host. A due task's run ends
    /// before its end actions run: the status page (StatusViewModel) takes its icon from ResourceLinks.Status,
    /// a hidden string that reads empty here, so the page cannot be built.
    /// </summary>
    public class ScheduledInventoryJobTests : BlTestBase
    {
        public ScheduledInventoryJobTests(BradefenServerFixture fixture) : base(fixture)
        {
        }

        /// <summary>
        /// With credentials the server refuses, the tasks cannot be loaded: the loop ends and runs and saves nothing.
        /// </summary>
        [Fact]
        public async Task WithRefusedCredentialsTheLoopEndsWithoutRunningATask()
        {
            ConnectionSettings("wrong");

            var loop = ScheduledTaskLogic.InitMainInterval(Get<IScheduledTaskService>());

            Assert.Same(loop, await Task.WhenAny(loop, Task.Delay(10000)));
            Assert.Equal(new[] { "GetScheduledTasks", "Login" }, Calls);
        }

        /// <summary>
        /// A due task stored for this machine (as the wizard's scheduling page saves it) is picked up, and its
        /// stored end action is rebuilt from the container with the planned data; a due task stored for another
        /// host is left to that host.
        /// </summary>
        [Fact]
        public async Task ADueTaskOfThisHostIsPickedUpWithItsPlannedEndActionAndOneOfAnotherHostIsNot()
        {
            var created = new ConcurrentQueue<DNSInventoryWizardEndAction>();
            Register(Component.For<IImageService>().Instance(new ProxyGenerator().CreateInterfaceProxyWithoutTarget<IImageService>(new WizardEndActionRuleTests.NoImage())),
                     Component.For<DNSInventoryWizardEndAction>().LifestyleTransient().OnCreate(action => created.Enqueue(action)));
            var due = DateTime.Now.AddSeconds(1);
            var toSave = new List<StoredScheduledTaskDTO>();
            string Planned(string host, string dnsServer)
            {
                var planned = Get<DNSInventoryWizardEndAction>();
                planned.SetData(new SerializableEndActionDNS { DNSData = new DNSInventoryWizardData(new List<string> { dnsServer }) });
                toSave.Add(new ScheduledTask(ScheduledTaskType.Inventory, -2, host)
                {
                    TaskFrequency = ScheduledTaskFrequency.Once,
                    StartDate = due.Date,
                    DailyStartTime = due.TimeOfDay,
                    Data = JsonConvert.SerializeObject(new WizardActionsToRunData(new List<VariableWizardEndAction> { planned }).WizardActionsToRunDataToWizardActionsContainer())
                }.ToDto());
                return planned.ToSerializableEndAction().Item2;
            }

            var here = Planned(Environment.MachineName, "dns1");
            var elsewhere = Planned("OTHER-HOST", "dns2");
            var tasks = Get<IScheduledTaskService>();
            Assert.True((await tasks.SaveOrUpdateScheduledTasks(toSave)).IsSuccess);

            _ = ScheduledTaskLogic.InitMainInterval(tasks);
            bool Rebuilt(string data) => created.Skip(2).Any(action => action.GetTaskSummary() != null && action.ToSerializableEndAction().Item2 == data);
            for (var i = 0; i < 250 && !Rebuilt(here); i++)
            {
                await Task.Delay(20);
            }

            await Task.Delay(500);
            Assert.True(Rebuilt(here));
            Assert.False(Rebuilt(elsewhere));
        }
    }
}
