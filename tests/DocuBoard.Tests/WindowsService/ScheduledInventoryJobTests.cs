using System.Threading.Tasks;
using DocuBoard.Contracts.Inventory.Contracts;
using DocuBoard.Tests.BL;
using DocuBoard.Tests.Connection;
using DocuBoard.WPF.Views.ScheduledTasks.Logic;
using Xunit;

namespace DocuBoard.Tests.WindowsService
{
    /// <summary>
    /// Job 80: the Windows service's loop over the scheduled tasks of this host. A due task's run is not
    /// tested: the status page it runs on (StatusViewModel) takes its icon from ResourceLinks.Status, a
    /// hidden string that reads empty here, so the page cannot be built.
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
        public async Task Job80_WithRefusedCredentialsTheLoopEndsWithoutRunningATask()
        {
            ConnectionSettings("wrong");

            var loop = ScheduledTaskLogic.InitMainInterval(Get<IScheduledTaskService>());

            Assert.Same(loop, await Task.WhenAny(loop, Task.Delay(10000)));
            Assert.Equal(new[] { "GetScheduledTasks", "Login" }, Calls);
        }
    }
}
