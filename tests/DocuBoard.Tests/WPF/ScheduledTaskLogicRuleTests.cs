using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Interfaces.ScheduledTask;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Inventory.Contracts;
using DocuBoard.Localization;
using DocuBoard.Logging;
using DocuBoard.WPF.Views.ScheduledTasks.Logic;
using log4net.Appender;
using log4net.Repository.Hierarchy;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.ScheduledTask;
using Xunit;

namespace DocuBoard.Tests.WPF
{
    /// <summary>
    /// Which of this host's tasks the service's loop leaves for later or never runs, and when each
    /// runs next, as the loop logs it (the due path is in ScheduledInventoryJobTests).
    /// </summary>
    [Collection("The one web service session")]
    public class ScheduledTaskLogicRuleTests
    {
        private const ScheduledTaskWeekday EveryDay = (ScheduledTaskWeekday)127;

        [Theory]
        [InlineData("a one-off run whose time has passed never runs")]
        [InlineData("a one-off run waits for its date and time")]
        [InlineData("before its start date a task waits for that day")]
        [InlineData("after its end date a task never runs")]
        [InlineData("a task without weekdays never runs")]
        [InlineData("a task waits for its next weekday")]
        [InlineData("in an off week of a two-weekly task the run moves a week on")]
        [InlineData("with an end time a task runs at each slot of the day")]
        [InlineData("without an end time a task runs once a day, at its start time")]
        public async Task TheLoopWorksOutEachTasksNextRun(string rule)
        {
            var (task, expected) = Case(rule);
            var service = new OneListService(task);
            var logger = (Logger)DocuBoardLogging.DocuBoardBllLogger.Logger;
            var log = new MemoryAppender();
            var configured = logger.Repository.Configured;
            logger.AddAppender(log);
            logger.Repository.Configured = true;
            try
            {
                _ = ScheduledTaskLogic.InitMainInterval(service);
                var deadline = DateTime.Now.AddSeconds(10);
                while (!log.GetEvents().Any(e => e.RenderedMessage.Contains(rule)) && DateTime.Now < deadline)
                {
                    await Task.Delay(20);
                }

                Assert.Equal(Environment.MachineName, service.AskedHost);
                var line = log.GetEvents().Single(e => e.RenderedMessage.Contains(rule));
                if (expected == null)
                {
                    Assert.Equal(StringTable.ScheduledTaskLogicCouldNotBeExecutedBecauseReasons + rule + StringTable.ScheduledTaskLogicPossiblyDaylightSavingTimeReasons, line.RenderedMessage);
                    return;
                }

                var wait = new[] { StringTable.ScheduledTaskLogicIsLater, StringTable.ScheduledTaskLogicWaitAndExecute }
                    .Select(text => string.Format(text, rule, string.Empty))
                    .Where(line.RenderedMessage.StartsWith)
                    .Select(start => TimeSpan.Parse(line.RenderedMessage.Substring(start.Length), CultureInfo.InvariantCulture))
                    .Single();
                Assert.InRange((line.TimeStamp + wait - expected.Value).TotalSeconds, -1, 2);
            }
            finally
            {
                logger.RemoveAppender(log);
                logger.Repository.Configured = configured;
            }
        }

        private static (StoredScheduledTaskDTO Task, DateTime? Run) Case(string rule)
        {
            var today = DateTime.Today;
            var tomorrow = today.AddDays(1);
            var task = new StoredScheduledTaskDTO
            {
                Name = rule,
                TaskType = ScheduledTaskType.Inventory,
                TaskFrequency = ScheduledTaskFrequency.Daily,
                StartDate = today.AddDays(-14),
                Weekdays = EveryDay,
                DailyStartTime = TimeSpan.FromHours(8),
                DailyFrequencyHours = 1
            };
            switch (rule)
            {
                case "a one-off run whose time has passed never runs":
                    task.TaskFrequency = ScheduledTaskFrequency.Once;
                    task.StartDate = today.AddDays(-1);
                    return (task, null);
                case "a one-off run waits for its date and time":
                    task.TaskFrequency = ScheduledTaskFrequency.Once;
                    task.StartDate = today.AddDays(2);
                    return (task, today.AddDays(2).AddHours(8));
                case "before its start date a task waits for that day":
                    task.StartDate = today.AddDays(3);
                    return (task, today.AddDays(3).AddHours(8));
                case "after its end date a task never runs":
                    task.EndDate = today.AddDays(-1);
                    return (task, null);
                case "a task without weekdays never runs":
                    task.Weekdays = ScheduledTaskWeekday.None;
                    return (task, null);
                case "a task waits for its next weekday":
                    task.Weekdays = (ScheduledTaskWeekday)Enum.Parse(typeof(ScheduledTaskWeekday), tomorrow.DayOfWeek.ToString());
                    return (task, tomorrow.AddHours(8));
                case "in an off week of a two-weekly task the run moves a week on":
                    // started on Monday a week before this week's Monday
                    task.StartDate = today.AddDays(-7 - ((int)today.DayOfWeek + 6) % 7);
                    task.TaskIntervall = ScheduledTaskIntervall.EveryWeek;
                    task.WeeklyFrequency = 2;
                    return (task, today.AddDays(7).AddHours(8));
                case "with an end time a task runs at each slot of the day":
                    task.DailyStartTime = TimeSpan.Zero;
                    task.DailyEndTime = new TimeSpan(23, 59, 59);
                    return (task, today.AddHours(DateTime.Now.Hour + 1));
                default:
                    task.DailyStartTime = TimeSpan.Zero;
                    return (task, tomorrow);
            }
        }

        /// <summary>
        /// The web service as the loop sees it: this one task, whatever host is asked for (the server filters).
        /// </summary>
        private sealed class OneListService : IScheduledTaskService
        {
            private readonly StoredScheduledTaskDTO _task;

            public OneListService(StoredScheduledTaskDTO task) => _task = task;

            public string AskedHost { get; private set; }

            public Task<Result<List<StoredScheduledTaskDTO>>> GetScheduledTasks(StoredScheduledTaskFilter filter)
            {
                AskedHost = filter.ExecutingDeviceHostName;
                return Task.FromResult(Result.Ok(new List<StoredScheduledTaskDTO> { _task }));
            }

            public Task<Result<List<StoredScheduledTaskPreviewDTO>>> GetScheduledTaskPreviews(StoredScheduledTaskFilter filter) => throw new NotSupportedException();

            public Task<Result<List<StoredScheduledTaskPreviewDTO>>> SaveOrUpdateScheduledTaskPreviews(List<StoredScheduledTaskPreviewDTO> tasks) => throw new NotSupportedException();

            public Task<Result<List<StoredScheduledTaskDTO>>> SaveOrUpdateScheduledTasks(List<StoredScheduledTaskDTO> tasks) => throw new NotSupportedException();

            public Task<Result<List<int>>> DeleteScheduledTasks(StoredScheduledTaskFilter filter) => throw new NotSupportedException();
        }
    }
}
