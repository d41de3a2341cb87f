using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RMM.Checks.Shared;
using RMM.Checks.Shared.Entities;
using RMM.Checks.Shared.Entities.PingCheck;
using Xunit;

namespace DocuBoard.Tests.RMMChecks
{
    [CollectionDefinition(nameof(ConsoleCollection), DisableParallelization = true)]
    public class ConsoleCollection
    {
    }

    /// <summary>
    /// Runs a check executable's main loop with its standard input and output redirected; the
    /// console is process-wide, so these tests run apart from the others.
    /// </summary>
    [Collection(nameof(ConsoleCollection))]
    public class CheckHelperTests
    {
        private static readonly object ConsoleLock = new object();

        private class PingLikeCheck : CheckHelper<PingCheckInput, PingCheckOutput, PingCheckInput, BaseSelfHealingOutput>
        {
            public CheckResult Result = CheckResult.Success;
            public SelfHealingResult HealingResult = SelfHealingResult.Success;

            public override Task<(CheckResult, PingCheckOutput)> Execute(PingCheckInput input)
            {
                if (input.Target == null)
                    throw new InvalidOperationException("no target");
                return Task.FromResult((Result, new PingCheckOutput { Message = "pinged " + input.Target }));
            }

            public override PingCheckOutput ConvertExceptionToCheckOutput(Exception exception) =>
                new PingCheckOutput { Message = "failed: " + exception.Message };

            public override Task<(SelfHealingResult, BaseSelfHealingOutput)> SelfHealing(PingCheckInput input) =>
                Task.FromResult((HealingResult, new BaseSelfHealingOutput { Message = "healed " + input.Target }));

            public override BaseSelfHealingOutput ConvertExceptionToSelfHealingOutput(Exception exception) =>
                new BaseSelfHealingOutput { Message = exception.Message };
        }

        private static string Encode(object value) =>
            Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value)));

        private static (int exitCode, JToken output) Run(PingLikeCheck check, params string[] inputLines)
        {
            lock (ConsoleLock)
            {
                var oldIn = Console.In;
                var oldOut = Console.Out;
                var output = new StringWriter();
                try
                {
                    Console.SetIn(new StringReader(string.Join(Environment.NewLine, inputLines) + Environment.NewLine));
                    Console.SetOut(output);
                    int exitCode = check.Run(new string[0]).GetAwaiter().GetResult();
                    string line = output.ToString().Trim();
                    return (exitCode, JToken.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(line))));
                }
                finally
                {
                    Console.SetIn(oldIn);
                    Console.SetOut(oldOut);
                }
            }
        }

        [Fact]
        public void Check_input_and_output_travel_as_one_base64_utf8_json_line_each()
        {
            var (exitCode, output) = Run(new PingLikeCheck(), Encode(new PingCheckInput { Target = "drücker-01.local" }), Encode(false));

            Assert.Equal(0, exitCode);
            Assert.Equal("pinged drücker-01.local", (string)output["Message"]);
            Assert.Null(output["checkResult"]);
        }

        [Fact]
        public void Unreadable_input_still_writes_a_check_output_and_fails()
        {
            var (exitCode, output) = Run(new PingLikeCheck(), "not base64 !");

            Assert.Equal(-1, exitCode);
            Assert.StartsWith("failed: ", (string)output["Message"]);
        }

        [Fact]
        public void A_throwing_check_is_reported_through_its_exception_output()
        {
            var (exitCode, output) = Run(new PingLikeCheck(), Encode(new PingCheckInput()), Encode(false));

            Assert.Equal(-1, exitCode);
            Assert.Equal("failed: no target", (string)output["Message"]);
        }

        [Fact]
        public void Self_healing_wraps_both_outputs_and_the_worse_result_wins()
        {
            var check = new PingLikeCheck { Result = CheckResult.Warning, HealingResult = SelfHealingResult.Error };

            var (exitCode, output) = Run(check, Encode(new PingCheckInput { Target = "host" }), Encode(true), Encode(new PingCheckInput { Target = "svc" }));

            Assert.Equal(0, exitCode);
            Assert.Equal("pinged host", (string)output["checkOutput"]["Message"]);
            Assert.Equal("healed svc", (string)output["selfHealingOutput"]["Message"]);
            Assert.Equal((int)CheckResult.Warning, (int)output["checkResult"]);
            Assert.Equal((int)CheckResult.Error, (int)output["combinedResult"]);
        }

        [Fact]
        public void Merging_results_gives_error_over_warning_over_success()
        {
            var check = new PingLikeCheck();

            Assert.Equal(CheckResult.Warning, check.MergeCheckResults(CheckResult.Success, CheckResult.Warning));
            Assert.Equal(CheckResult.Error, check.MergeCheckResults(CheckResult.Warning, CheckResult.Error, CheckResult.Success));
            Assert.Equal(CheckResult.Success, check.MergeCheckResults());
        }

        [Fact]
        public async Task RunProcess_returns_the_exit_code_and_standard_output()
        {
            var (exitCode, output) = await ProcessHelper.RunProcess("/bin/sh", "-c \"echo checked; exit 3\"", CancellationToken.None);

            Assert.Equal(3, exitCode);
            Assert.Equal("checked", output.Trim());
            await Assert.ThrowsAsync<OperationCanceledException>(() => ProcessHelper.RunProcess("/bin/sh", "-c true", new CancellationToken(true)));
        }

        [Fact]
        public async Task RunProcess_ends_a_running_process_when_the_token_is_cancelled()
        {
            using (var cancellation = new CancellationTokenSource(TimeSpan.FromMilliseconds(200)))
            {
                await Assert.ThrowsAnyAsync<OperationCanceledException>(() => ProcessHelper.RunProcess("/bin/sleep", "30", cancellation.Token));
            }
        }
    }
}
