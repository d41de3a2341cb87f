using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using WUApiLib;
using WUApiWrapper;
using WUApiWrapper.Data;
using WUApiWrapper.Data.Pipeline;
using WUApiWrapper.Data.Pipeline.Results;
using WUApiWrapper.Data.Settings;
using Xunit;

namespace DocuBoard.Tests.WindowsUpdates
{
    public class WUApiWrapperTests
    {
        private static WUAInstance NewInstance(ServerSelection server = ServerSelection.ssWindowsUpdate) =>
            new WUAInstance(new WUASettings { SearchSettings = new WUASearchSettings { Server = server } });

        [Fact]
        public void Search_query_joins_the_set_terms_and_always_ends_with_the_deployment_action()
        {
            var args = new UpdateSearchArgs { UpdateType = URType.Software, IsInstalled = false, IsHidden = true };

            Assert.Equal(" Type = 'Software'  And  IsInstalled = 0  And  IsHidden = 1 And  DeploymentAction = 'Installation' ", args.ToQuery());
            Assert.Equal(" DeploymentAction = '*' ", new UpdateSearchArgs { DeploymentAction = URDeploymentAction.All }.ToQuery());
        }

        [Fact]
        public async Task Search_against_an_unknown_service_is_retried_on_the_default_server()
        {
            var instance = NewInstance(ServerSelection.ssOthers);

            var result = await instance.Searcher.BeginAsync(new UpdateSearchArgs { ServiceID = Guid.NewGuid().ToString() });

            Assert.Equal(ServerSelection.ssDefault, instance.Searcher.Worker.ServerSelection);
            Assert.Equal(OperationResultCode.orcSucceeded, result.ResultCode);
            Assert.Equal(0, result.Result.Updates.Count);
        }

        [Fact]
        public async Task A_search_the_agent_refuses_to_start_on_the_default_server_fails_its_task()
        {
            var searcher = new UpdateSearcherWrapper(null, new StoppedAgentSearcher(), new WUASearchSettings { Server = ServerSelection.ssDefault });

            var task = searcher.BeginAsync(new UpdateSearchArgs());

            Assert.Same(task, await Task.WhenAny(task, Task.Delay(5000)));
            await Assert.ThrowsAsync<COMException>(() => task);
        }

        /// <summary>
        /// The agent of a machine whose Windows Update service is disabled: it refuses every search.
        /// </summary>
        private class StoppedAgentSearcher : IUpdateSearcher
        {
            public bool Online { get; set; }
            public ServerSelection ServerSelection { get; set; }
            public string ServiceID { get; set; }
            public ISearchJob BeginSearch(string criteria, object onCompleted, object state) => throw new COMException("The service cannot be started.", unchecked((int)0x80070422));
            public ISearchResult EndSearch(ISearchJob searchJob) => throw new NotSupportedException();
            public ISearchResult Search(string criteria) => throw new COMException("The service cannot be started.", unchecked((int)0x80070422));
            public int GetTotalHistoryCount() => 0;
            public IUpdateHistoryEntryCollection QueryHistory(int startIndex, int count) => null;
        }

        [Fact]
        public async Task RunProcessor_stops_before_download_when_the_eula_is_not_accepted()
        {
            var update = new FakeUpdate { EulaAcceptedValue = false };
            var processor = NewInstance().CreateProcessor<UpdateProcessor>(update);

            var result = await processor.RunProcessor(new UpdateInstallArgs(update));

            Assert.Equal(UpdateProcessStage.AwaitingEULA, result.Stage);
            Assert.Equal(OperationResultCode.orcFailed, result.ResultCode);
            Assert.False(update.EulaAccepted);
        }

        [Fact]
        public async Task RunProcessor_with_forced_eula_accepts_it_and_reports_a_failed_install_at_the_install_stage()
        {
            var update = new FakeUpdate { EulaAcceptedValue = false, IsDownloadedValue = true };
            var processor = NewInstance().CreateProcessor<UpdateProcessor>(update);

            var result = await processor.RunProcessor(new UpdateInstallArgs(update) { ForceEULA = true });

            Assert.True(update.EulaAccepted);
            Assert.Equal(UpdateProcessStage.Installing, result.Stage);
            Assert.Equal("Process at stage Installing has failed.", result.Message);
            Assert.Null(result.CommitResult);
        }

        [Fact]
        public async Task RunProcessor_does_not_install_an_update_that_is_already_installed()
        {
            var update = new FakeUpdate { EulaAcceptedValue = true, IsDownloadedValue = true, IsInstalledValue = true };
            var processor = NewInstance().CreateProcessor<UpdateProcessor>(update);

            var result = await processor.RunProcessor(new UpdateInstallArgs(update));

            Assert.Equal(UpdateProcessStage.Init, result.Stage);
            Assert.Equal(100, processor.InstallPercent);
        }

        [Fact]
        public async Task Cancelling_a_running_download_cancels_its_task()
        {
            var updates = new UpdateCollectionClass { new FakeUpdate { IsDownloadedValue = true }, new FakeUpdate { IsDownloadedValue = true } };
            var cancel = new CancellationTokenSource();
            var started = new ManualResetEventSlim();

            // The first update's progress cancels while the second is still to come.
            var task = NewInstance().Downloader.BeginAsync(new UpdateDownloadArgs(updates), _ => { started.Wait(); cancel.Cancel(); }, cancel.Token);
            started.Set();

            Assert.Same(task, await Task.WhenAny(task, Task.Delay(5000)));
            Assert.True(task.IsCanceled);
        }

        [Fact]
        public void A_service_that_fails_to_register_does_not_stop_the_others()
        {
            string serviceId = Guid.NewGuid().ToString();

            var instance = new WUAInstance(new WUASettings
            {
                ServiceSettings = new WUAServiceSettings { ServicesToRegister = new[] { "not a service id", serviceId } },
                SearchSettings = new WUASearchSettings()
            });

            Assert.Contains(instance.ServiceManager.KnownServices.Cast<IUpdateService>(), x => x.ServiceID == serviceId);
        }

        [Fact]
        public void Commit_failure_codes_map_to_their_result_code_and_message()
        {
            var notRunning = new CommitResult(new COMException("x", unchecked((int)0x80240003)));
            var unknown = new CommitResult(new COMException("x", unchecked((int)0x80249999)));

            Assert.Equal(CommitResultCode.ServiceNotRunning, notRunning.CommitResultCode);
            Assert.Equal("Windows Update service is not running.", notRunning.Message);
            Assert.Equal(CommitResultCode.Unknown, unknown.CommitResultCode);
            Assert.Null(unknown.Message);
        }
    }
}
