/*
 * Runs an endless polling loop that loads the scheduled tasks stored for this machine, works out
 * when each one is next due, and starts a delayed run for those due within the poll interval. When
 * a delayed run fires, an inventory task's JSON action container is turned back into wizard end
 * actions resolved from the IoC container. Those actions run, under impersonated domain
 * credentials when any action carries them, and the task's last-success time is saved back.
 * InitMainInterval sets the static service and instance used by every run, so it must be called
 * before any run starts. WizardActionsToRunDataToWizardActionsContainer builds the container shape
 * that the private reverse conversion reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.Threading.Tasks;
using Caliburn.Micro;
using Castle.Windsor;

using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.ScheduledTask;
using Bradefen.Interfaces.ScheduledTask;

using DocuBoard.Logging;
using DocuBoard.Common.Helper;
using DocuBoard.Localization;
using DocuBoard.BL.VariableWizard;
using DocuBoard.BL.VariableWizard.SerializableEndActions;
using DocuBoard.BL.VariableWizard.SerializableEndActions.General;
using DocuBoard.BL.VariableWizard.Actions.Deployment.ZenvirixAgent;
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;
using DocuBoard.BL.VariableWizard.Actions.Inventory;
using DocuBoard.BL.VariableWizard.Actions.Inventory.ActiveDirectory;
using DocuBoard.BL.VariableWizard.Actions.Inventory.AuthorizationAnalysis;
using DocuBoard.BL.VariableWizard.Actions.Inventory.BackupSystem;
using DocuBoard.BL.VariableWizard.Actions.Inventory.DHCP;
using DocuBoard.BL.VariableWizard.Actions.Inventory.DNS;
using DocuBoard.BL.VariableWizard.Actions.Inventory.Exchange;
using DocuBoard.BL.VariableWizard.Actions.Inventory.HyperV;
using DocuBoard.BL.VariableWizard.Actions.Inventory.IIS;
using DocuBoard.BL.VariableWizard.Actions.Inventory.Igel;
using DocuBoard.BL.VariableWizard.Actions.Inventory.Linux;
using DocuBoard.BL.VariableWizard.Actions.Inventory.MsSql;
using DocuBoard.BL.VariableWizard.Actions.Inventory.PrinterCount;
using DocuBoard.BL.VariableWizard.Actions.Inventory.EvteTo;
using DocuBoard.BL.VariableWizard.Actions.MacInventory;
using DocuBoard.BL.VariableWizard.Actions.SnmpInventory;
using DocuBoard.BL.VariableWizard.Actions.WindowsInventory;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.AdministratorLogin;
using DocuBoard.Contracts.Inventory.Contracts;

using DocuBoard.WPF.Views.ScheduledTasks.Entities;
using DocuBoard.WPF.Views.VariableWizard.WizardPages.Status;
using Newtonsoft.Json;
using Zenvirix.MVVM.Util.Util.Extensions;
using SimpleImpersonation;
using Microsoft.VisualStudio.Threading;

namespace DocuBoard.WPF.Views.ScheduledTasks.Logic
{
    public class ScheduledTaskLogic
    {
        public const string InventoryServiceName = "BrimeVanInventoryService";

        /// <summary>
        /// Instance whose WaitAndExecuteTask runs each due task; it is created anew each time
        /// InitMainInterval starts.
        /// </summary>
        private static ScheduledTaskLogic _agent;
        /// <summary>
        /// Set at the start of InitMainInterval and shared with every pending run, which uses it to
        /// save the last successful execution time after the wait has passed.
        /// </summary>
        private static IScheduledTaskService _service;

        /// <summary>
        /// Diese Methode sorgt dafür, dass alle geplanten Aufgaben in konkrete Timer umgewandelt werden.
        /// Eine Neuladen aller geplanten Aufgaben erfolgt alle {interval} Minuten. Alle geplanten Aufgaben welche
        /// eine wartezeit von unter {interval} Minuten haben, werden bei der nächsten Ausführung final als Task gestartet.
        /// Sollte sich eine geplante Aufgabe in der Zwischenzeit ändern wird diese nach ablauf der geplanten Wartezeit trotzdem
        /// gestartet.
        /// Zusätzlich speichert diese Methode bei jeder Ausführung den Zeitstempel der Ausführung. Anhand diesem Zeitstempel
        /// kann zudem ersehen werden, ob die geplante Aufgabe ohne Fehler ausgeführt wird.
        /// </summary>
        /// <param name="scheduledTaskService">Der ScheduledTask Api-Service. Wird nur verwendet um ggf. eine Mockimplementierung reinzugeben</param>
        public static async Task InitMainInterval(IScheduledTaskService scheduledTaskService = null)
        {
            // Serves both as the reload period and as the horizon for starting tasks. A task due
            // in 4 minutes is started now with a 4-minute delay. A task due in 7 minutes is
            // skipped and picked up by the next pass, when its wait is about 2 minutes.
            TimeSpan interval = TimeSpan.FromMinutes(5);
            DocuBoardLogging.DocuBoardBllLogger.Debug(string.Format("Starting ScheduledTask loop, interval: {0}", interval));

            // A null argument falls back to the service registered in the Caliburn IoC container.
            _service = scheduledTaskService ?? IoC.Get<IScheduledTaskService>();
            _agent = new ScheduledTaskLogic();
            // Due times already started per task, so a task that two passes both find due (the
            // second pass loaded faster than the first) is started only once.
            var started = new Dictionary<int, DateTime>();
            // The loop leaves only through the break after a failed load, or through an exception
            // thrown inside it, which ends the returned task.
            while (true)
            {
                // Taken before the load, so the time spent loading and scheduling counts against
                // the interval.
                DateTime start = DateTime.Now;
                Result<List<StoredScheduledTaskDTO>> dtos = await _service.GetScheduledTasks(new StoredScheduledTaskFilter()
                {
                    //Suche nur die Jobs für unserem Host.
                    ExecutingDeviceHostName = Environment.MachineName
                });

                // A failed load stops the whole loop instead of retrying in the next pass; runs
                // already started keep waiting and still execute.
                if (dtos.IsError)
                {
                    DocuBoardLogging.DocuBoardBllLogger.Error(StringTable.CouldNotLoadDataFromServer + dtos.Message);
                    break;
                }

                DocuBoardLogging.DocuBoardBllLogger.Info(string.Format(StringTable.ScheduledTaskLogicLoaded, dtos.Data.Count));

                foreach (StoredScheduledTaskDTO dto in dtos.Data)
                {
                    ScheduledTask task = new ScheduledTask(dto);
                    // Null means a one-time task whose moment has passed, or a recurring task with
                    // no further occurrence (past EndDate or no weekdays); such a task is logged
                    // and skipped in this pass.
                    TimeSpan? taskWaitTime = GetWaitTime(task);
                    if (taskWaitTime == null)
                    {
                        DocuBoardLogging.DocuBoardBllLogger.Error(StringTable.ScheduledTaskLogicCouldNotBeExecutedBecauseReasons
                                                                  +
                                                                  task.Name +
                                                                  StringTable
                                                                      .ScheduledTaskLogicPossiblyDaylightSavingTimeReasons);
                        continue;
                    }
                    // A wait exactly equal to the interval still counts as due in this pass.
                    if (taskWaitTime > interval)
                    {
                        DocuBoardLogging.DocuBoardBllLogger.Info(string.Format(StringTable.ScheduledTaskLogicIsLater,task.Name, taskWaitTime));
                        continue;
                    }

                    var due = DateTime.Now + taskWaitTime.Value;
                    // Due times that differ by less than one second count as the same occurrence:
                    // if one pass computed 10:04:59.6 and the next pass 10:05:00.2, the difference
                    // is 0.6 s and the task is not started again. A later occurrence, such as one
                    // hour on, overwrites the entry. Entries are never removed, so the dictionary
                    // holds the last due time for every task id seen.
                    if (started.TryGetValue(task.I3D, out var startedDue) && (due - startedDue).Duration() < TimeSpan.FromSeconds(1))
                        continue;
                    started[task.I3D] = due;

                    // The run is not awaited, so the loop goes on scheduling at once, and a
                    // failure inside a run does not reach or stop the loop.
                    _agent.WaitAndExecuteTask(task, taskWaitTime.Value).Forget();
                }

                // Remaining time of the pass: with a start at 10:00:00 and work done at 10:00:03,
                // the loop sleeps 4:57. If the work took longer than the interval, the value is
                // negative and the next pass starts immediately.
                var end = start + interval - DateTime.Now;
                DocuBoardLogging.DocuBoardBllLogger.Info(string.Format(StringTable.ScheduledTaskLogicTimeOfExecution,end));
                if (end > TimeSpan.Zero)
                    await Task.Delay(end);
            }

        }

        /// <summary>
        /// Works on the task snapshot taken when it was scheduled. After the delay it rebuilds the
        /// actions from the task's JSON and looks for domain credentials. It then runs the
        /// inventory and stores the success time through the shared service.
        /// </summary>
        private async Task WaitAndExecuteTask(ScheduledTask task, TimeSpan waitTime)
        {
            DocuBoardLogging.DocuBoardBllLogger.Info(string.Format(StringTable.ScheduledTaskLogicWaitAndExecute, task.Name, waitTime));
            await Task.Delay(waitTime);
            if (task.TaskType == ScheduledTaskType.Inventory)
            {
                var data = new WizardActionsToRunData(new List<VariableWizardEndAction>());
                // task.Data holds a serialized WizardActionsContainer; invalid JSON throws here
                // and ends this run without updating the timestamp.
                WizardActionsContainer container = JsonConvert.DeserializeObject<WizardActionsContainer>(task.Data);
                data = WizardActionsContainerToWizardActionsToRunData(container);
                InventoryWizardPageDomainLoginSelected credentials = null;

                // Each action's JSON is read again as the base SerializableEndAction only to find
                // AdCredentials; the first action carrying them wins. An action whose JSON cannot
                // be read as the base type is skipped by the empty catch, so it does not stop the
                // search.
                foreach (Tuple<SerializableEndActionType, string> action in container.Actions)
                {
                    try
                    {
                        SerializableEndAction endAction = JsonConvert.DeserializeObject<SerializableEndAction>(action.Item2);
                        if(endAction.AdCredentials != null)
                        {
                            credentials = endAction.AdCredentials;
                            break;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                // With credentials, the whole inventory runs inside Impersonation.RunAsUser using
                // a service logon. Without them it runs under the process's own identity.
                // DoInventoryJob logs the current Windows identity, which shows which case
                // applied.
                if(credentials != null)
                {
                    UserCredentials userCredentials = new SimpleImpersonation.UserCredentials(credentials.Domain, credentials.Username, credentials.Password);

                    await Impersonation.RunAsUser(userCredentials, LogonType.Service, async() =>
                    {
                        await DoInventoryJob(data);
                    });

                }
                else
                    await DoInventoryJob(data);
				

				// Reached only when the inventory finished without throwing, so this timestamp
				// marks the last successful run; the updated task is written back as a one-element
				// list.
				task.LastTimeSuccessfullyExecuted = DateTime.Now;
				await _service.SaveOrUpdateScheduledTasks(task.ToDto().ObjectToList());
			}
            else
            {
                // Only `Inventory` tasks can run. Any other type throws here, after the wait has
                // already passed.
                throw new NotImplementedException(StringTable.NotImplementedScheduledTaskType);
            }
        }

        /// <summary>
        /// Walks forward one day per recursion step, starting from today. daysSkipped counts the
        /// days advanced, and the result is the wait measured from currentTime. Example: on a
        /// Wednesday at 14:00, a weekly task for Mondays at 08:00 reaches Monday with daysSkipped
        /// 5, giving 5 days + 08:00 − 14:00 = 4 days 18 hours.
        /// </summary>
        private static TimeSpan? FindNextIntervall(ScheduledTaskPreview task, int daysSkipped, DateTime day, TimeSpan currentTime)
        {
            // Days before the start date are stepped over one at a time until the start date is
            // reached.
            if (day < task.StartDate)
                return FindNextIntervall(task, daysSkipped + 1, day + TimeSpan.FromHours(24), currentTime);
            // Past the end date there is no further occurrence, so the caller skips the task.
            if (day > task.EndDate)
                return null;
            // Without any weekday no day can ever match; returning here keeps the day-by-day
            // recursion from running on without end.
            if (task.Weekdays == ScheduledTaskWeekday.None)
                return null;
            // Weeks are counted from the Monday of the start date's week, and only every
            // WeeklyFrequency-th week can run. Example: with frequency 3 and a day 4 weeks after
            // the start week, 4 % 3 = 1, so 2 weeks (14 days) are skipped to week 6, where 6 % 3 =
            // 0.
            if (task.TaskIntervall == ScheduledTaskIntervall.EveryWeek)
            {
                var week1 = GetWeekStart(task.StartDate);
                var week2 = GetWeekStart(day);
                TimeSpan diff = week2 - week1;
                // Both dates are Mondays, so the difference is a whole number of weeks and the
                // division truncates nothing in the normal case.
                int weekDiff = (int)(diff.TotalDays / 7);
                int week = weekDiff % task.WeeklyFrequency;
                if (week > 0)
                {
                    int weeksToSkip = task.WeeklyFrequency - week;
                    // Skipping whole weeks lands on the same weekday, and the recursion then
                    // checks that day again, including the end date.
                    return FindNextIntervall(task, daysSkipped + weeksToSkip * 7, day + TimeSpan.FromHours(weeksToSkip * 7 * 24),currentTime);
                }
            }

            // Weekdays is a flag set, so a day matches when its own flag is among the selected
            // ones.
            if ((ConvertWeekday(day.DayOfWeek) & task.Weekdays) != ScheduledTaskWeekday.None)
            {
                // For today the slots are tried in order: DailyStartTime, then every
                // DailyFrequencyHours while below 24 hours and not past DailyEndTime. The first
                // slot still ahead of now wins. Example: start 08:00, every 4 h, end 18:00, now
                // 13:30; 08:00 and 12:00 have passed, so 16:00 gives 2:30. At 17:00 the next slot
                // would be 20:00, past the end, so the search moves to tomorrow.
                if (day == DateTime.Today)
                {
                    TimeSpan ts = task.DailyStartTime;
                    while (true)
                    {
                        // Strictly less: a slot exactly at the current time counts as passed.
                        if (currentTime < ts)
                            return ts - currentTime;
                        ts += TimeSpan.FromHours(task.DailyFrequencyHours);
                        if(ts.TotalHours >= 24)
                            break;
                        // Without a daily end time only the first slot, DailyStartTime, is ever
                        // tried today.
                        if(task.DailyEndTime == null)
                            break;
                        if(!(ts <= task.DailyEndTime))
                            break;
                    }

                    // No slot left today, so the search continues from tomorrow.
                    return FindNextIntervall(task, daysSkipped + 1, day + TimeSpan.FromHours(24), currentTime);
                }
                else
                    return new TimeSpan(daysSkipped, 0, 0, 0) + task.DailyStartTime - currentTime;
            }
            else
                return FindNextIntervall(task, daysSkipped + 1, day + TimeSpan.FromHours(24), currentTime);

        }

        /// <summary>
        /// Returns the wait from now until the next run, or null if there is none.
        /// </summary>
        private static TimeSpan? GetWaitTime(ScheduledTaskPreview task)
        {

            if (task.TaskFrequency == ScheduledTaskFrequency.Once)
            {
                // Combines the start date and the daily start time by adding their ticks. A start
                // date of midnight plus 09:30 gives 09:30 that day, which is compared with the
                // local current time.
                DateTime utcDateTime = new DateTime(task.StartDate.Ticks + task.DailyStartTime.Ticks);
                long diff = utcDateTime.Ticks - DateTime.Now.Ticks;
                // A one-time task whose moment has passed gets null and is never started in a
                // later pass.
                if (diff < 0)
                    return null;
                return new TimeSpan(diff);
            }
            else
            {
                // Recurring tasks start the day-by-day search at today, with the current time of
                // day as the reference.
                return FindNextIntervall(task,0,DateTime.Today, DateTime.Now.TimeOfDay);
            }


        }

        /// <summary>
        /// Returns the Monday of the day's week, keeping its time part; Sunday goes back six days,
        /// so weeks run Monday to Sunday.
        /// </summary>
        private static DateTime GetWeekStart(DateTime day)
        {
            switch (day.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    return day;
                case DayOfWeek.Tuesday:
                    return day - TimeSpan.FromHours(24);
                case DayOfWeek.Wednesday:
                    return day - TimeSpan.FromHours(48);
                case DayOfWeek.Thursday:
                    return day - TimeSpan.FromHours(72);
                case DayOfWeek.Friday:
                    return day - TimeSpan.FromHours(96);
                case DayOfWeek.Saturday:
                    return day - TimeSpan.FromHours(120);
                case DayOfWeek.Sunday:
                    return day - TimeSpan.FromHours(144);
                default:
                    return day;
            }

        }

        /// <summary>
        /// Maps the framework weekday to the task's weekday flag, so FindNextIntervall can test it
        /// against the selected set.
        /// </summary>
        private static ScheduledTaskWeekday ConvertWeekday(DayOfWeek weekday)
        {
            switch (weekday)
            {
                case DayOfWeek.Monday:
                    return ScheduledTaskWeekday.Monday;
                case DayOfWeek.Tuesday:
                    return ScheduledTaskWeekday.Tuesday;
                case DayOfWeek.Wednesday:
                    return ScheduledTaskWeekday.Wednesday;
                case DayOfWeek.Thursday:
                    return ScheduledTaskWeekday.Thursday;
                case DayOfWeek.Friday:
                    return ScheduledTaskWeekday.Friday;
                case DayOfWeek.Saturday:
                    return ScheduledTaskWeekday.Saturday;
                case DayOfWeek.Sunday:
                    return ScheduledTaskWeekday.Sunday;
                default:
                    return ScheduledTaskWeekday.Monday;
            }
        }

        /// <summary>
        /// Serializes each action into a (type, JSON) pair through ToSerializableEndAction. Actions
        /// that return null are left out, so they are missing when the container is read back.
        /// </summary>
        public static WizardActionsContainer WizardActionsToRunDataToWizardActionsContainer(WizardActionsToRunData data)
        {
            var container = new WizardActionsContainer();
            foreach (var action in data.WizardActionsToRun)
            {
                Tuple<SerializableEndActionType, string> tuple = action.ToSerializableEndAction();
                if(tuple != null)
                    container.Actions.Add(tuple);
            }

            return container;
        }

        /// <summary>
        /// For each stored pair, a fresh action of the matching type is resolved from IoC and
        /// filled through SetData. JSON that deserializes to null drops that action. A null action
        /// list is treated as empty. An unknown type throws and aborts the whole run before the
        /// credentials search.
        /// </summary>
        private WizardActionsToRunData WizardActionsContainerToWizardActionsToRunData(WizardActionsContainer container)
        {
            var data = new WizardActionsToRunData(new List<VariableWizardEndAction>());
            foreach (var action in container.Actions.EmptyIfNull())
            {
                switch (action.Item1)
                {
                    case SerializableEndActionType.ActiveDirectoryInventoryWizardEndAction:
                        var ad = IoC.Get<ActiveDirectoryInventoryWizardEndAction>();
                        var endActionAD = JsonConvert.DeserializeObject<SerializableEndActionAD>(action.Item2);
                        if (endActionAD != null)
                        {

                            ad.SetData(endActionAD);
                            data.WizardActionsToRun.Add(ad);
                        }
                        break;
                    case SerializableEndActionType.BackupSystemInventoryWizardEndAction:
                        var backupSystem = IoC.Get<BackupSystemInventoryWizardEndAction>();
                        var endActionBackupSystem = JsonConvert.DeserializeObject<SerializableEndActionBackupSystem>(action.Item2);
                        if (endActionBackupSystem != null)
                        {
                            backupSystem.SetData(endActionBackupSystem);
                            data.WizardActionsToRun.Add(backupSystem);
                        }
                        break;
                    case SerializableEndActionType.DHCPInventoryWizardEndAction:
                        var dhcp = IoC.Get<DHCPInventoryWizardEndAction>();
                        var endActionDHCP = JsonConvert.DeserializeObject<SerializableEndActionDHCP>(action.Item2);
                        if (endActionDHCP != null)
                        {
                            dhcp.SetData(endActionDHCP);
                            data.WizardActionsToRun.Add(dhcp);
                        }
                        break;
                    case SerializableEndActionType.DNSInventoryWizardEndAction:
                        var dns = IoC.Get<DNSInventoryWizardEndAction>();
                        var endActionDNS = JsonConvert.DeserializeObject<SerializableEndActionDNS>(action.Item2);
                        if (endActionDNS != null)
                        {
                            dns.SetData(endActionDNS);
                            data.WizardActionsToRun.Add(dns);
                        }
                        break;
                    case SerializableEndActionType.ExchangeInventoryWizardEndAction:
                        var exchange = IoC.Get<ExchangeInventoryWizardEndAction>();
                        var endActionExchange = JsonConvert.DeserializeObject<SerializableEndActionExchange>(action.Item2);
                        if (endActionExchange != null)
                        {
                            exchange.SetData(endActionExchange);
                            data.WizardActionsToRun.Add(exchange);
                        }
                        break;
                    case SerializableEndActionType.HypervInventoryWizardEndAction:
                        var hyperv = IoC.Get<HypervInventoryWizardEndAction>();
                        var endActionHyperV = JsonConvert.DeserializeObject<SerializableEndActionHyperV>(action.Item2);
                        if (endActionHyperV != null)
                        {
                            hyperv.SetData(endActionHyperV);
                            data.WizardActionsToRun.Add(hyperv);
                        }
                        break;
                    case SerializableEndActionType.IISInventoryWizardEndAction:
                        var iis = IoC.Get<IISInventoryWizardEndAction>();
                        var endActionIIS = JsonConvert.DeserializeObject<SerializableEndActionIIS>(action.Item2);
                        if (endActionIIS != null)
                        {
                            iis.SetData(endActionIIS);
                            data.WizardActionsToRun.Add(iis);
                        }
                        break;
                    case SerializableEndActionType.LinuxInventoryWizardEndAction:
                        var linux = IoC.Get<LinuxInventoryWizardEndAction>();
                        var endActionLinux = JsonConvert.DeserializeObject<SerializableEndActionLinux>(action.Item2);
                        if (endActionLinux != null)
                        {
                            linux.SetData(endActionLinux);
                            data.WizardActionsToRun.Add(linux);
                        }
                        break;
                    case SerializableEndActionType.MacInventoryWizardEndAction:
                        var mac = IoC.Get<MacInventoryWizardEndAction>();
                        var endActionMac = JsonConvert.DeserializeObject<SerializableEndActionMac>(action.Item2);
                        if (endActionMac != null)
                        {
                            mac.SetData(endActionMac);
                            data.WizardActionsToRun.Add(mac);
                        }
                        break;
                    case SerializableEndActionType.MsSqlInventoryWizardEndAction:
                        var mssql = IoC.Get<MsSqlInventoryWizardEndAction>();
                        var endActionMsSql = JsonConvert.DeserializeObject<SerializableEndActionMsSql>(action.Item2);
                        if (endActionMsSql != null)
                        {
                            mssql.SetData(endActionMsSql);
                            data.WizardActionsToRun.Add(mssql);
                        }
                        break;
                    case SerializableEndActionType.SnmpInventoryWizardEndAction:
                        var snmp = IoC.Get<SnmpInventoryWizardEndAction>();
                        var endActionSnmp = JsonConvert.DeserializeObject<SerializableEndActionSnmp>(action.Item2);
                        if (endActionSnmp != null)
                        {
                            snmp.SetData(endActionSnmp);
                            data.WizardActionsToRun.Add(snmp);
                        }
                        break;
                    case SerializableEndActionType.EvteToInventoryWizardEndAction:
                        var evteto = IoC.Get<EvteToInventoryWizardEndAction>();
                        var endActionEvteTo = JsonConvert.DeserializeObject<SerializableEndActionEvteTo>(action.Item2);
                        if (endActionEvteTo != null)
                        {
                            evteto.SetData(endActionEvteTo);
                            data.WizardActionsToRun.Add(evteto);
                        }
                        break;
                    case SerializableEndActionType.WindowsInventoryWizardEndAction:
                        var windows = IoC.Get<WindowsInventoryWizardEndAction>();
                        var endActionWindows = JsonConvert.DeserializeObject<SerializableEndActionWindows>(action.Item2);
                        if (endActionWindows != null)
                        {
                            windows.SetData(endActionWindows);
                            data.WizardActionsToRun.Add(windows);
                        }
                        break;
                    case SerializableEndActionType.WindowsAntivirusInventoryEndAction:
                        var windowsAntivirus = IoC.Get<WindowsAntivirusInventoryEndAction>();
                        var endActionAntivirus = JsonConvert.DeserializeObject<SerializableEndActionAntivirus>(action.Item2);
                        if (endActionAntivirus != null)
                        {
                            windowsAntivirus.SetData(endActionAntivirus);
                            data.WizardActionsToRun.Add(windowsAntivirus);
                        }
                        break;
                    // This type and AuthorizationAnalysisWizardEndAction below both produce an
                    // AuthorizationAnalysisWizardEndAction from the same payload type.
                    case SerializableEndActionType.Authorization:
                        var authanalysis = IoC.Get<AuthorizationAnalysisWizardEndAction>();
                        var endActionAuthanalysis = JsonConvert.DeserializeObject<SerializableEndActionAuthorizationAnalysis>(action.Item2);
                        if (endActionAuthanalysis != null)
                        {
                            authanalysis.SetData(endActionAuthanalysis);
                            data.WizardActionsToRun.Add(authanalysis);
                        }
                        break;
                    // The test action takes no payload, so the JSON part of the pair is not read.
                    case SerializableEndActionType.Test:
                        var test = IoC.Get<TestVariableWizardEndAction>();
                        data.WizardActionsToRun.Add(test);
                        break;
                    case SerializableEndActionType.AuthorizationAnalysisWizardEndAction:
                        var authorizationAnalysis = IoC.Get<AuthorizationAnalysisWizardEndAction>();
                        var authorizationAnalysisAction = JsonConvert.DeserializeObject<SerializableEndActionAuthorizationAnalysis>(action.Item2);
                        if (authorizationAnalysisAction != null)
                        {
                            authorizationAnalysis.SetData(authorizationAnalysisAction);
                            data.WizardActionsToRun.Add(authorizationAnalysis);
                        }
                        break;
                    case SerializableEndActionType.PrinterCount:
                        var printerCount = IoC.Get<PrinterCountWizardEndAction>();
                        var endActionAuthPrinterCount = JsonConvert.DeserializeObject<SerializableEndActionPrinterCount>(action.Item2);
                        if (endActionAuthPrinterCount != null)
                        {
                            printerCount.SetData(endActionAuthPrinterCount);
                            data.WizardActionsToRun.Add(printerCount);
                        }
                        break;
                    case SerializableEndActionType.Igel:
                        var igel = IoC.Get<IgelInventoryWizardEndAction>();
                        var endActionIgel = JsonConvert.DeserializeObject<SerializableEndActionIgelSystem>(action.Item2);
                        if (endActionIgel != null)
                        {
                            igel.SetData(endActionIgel);
                            data.WizardActionsToRun.Add(igel);
                        }
                        break;
                    case SerializableEndActionType.DeployAgent:
                        var deployment = IoC.Get<DeployWithDomainEndAction>();
                        var endActionAgentDeployment = JsonConvert.DeserializeObject<SerializableEndActionDeployAgent>(action.Item2);
                        if (endActionAgentDeployment != null)
                        {
                            deployment.SetData(endActionAgentDeployment);
                            data.WizardActionsToRun.Add(deployment);
                            // Besides being added to the run list, the deployment action is also
                            // registered in the configure chain of the StatusViewModel resolved
                            // from IoC.
                            IoC.Get<StatusViewModel>().StartConfigure.ConfigureActions.AddEndAction(deployment).EndConfigureActions().EndConfigure();

                        }
                        break;
                    // These types produce no action and are skipped without error.
                    case SerializableEndActionType.None:
                    case SerializableEndActionType.Documentation:
                    case SerializableEndActionType.Configuration:
                        break;
                    default:
                        throw new NotImplementedException(StringTable.ScheduledTaskLogicEndActionTypeReasons);
                }
            }

            return data;
        }

        /// <summary>
        /// Logs the Windows identity in effect, which is the impersonated user when called inside
        /// RunAsUser. It then hands the actions to the StatusViewModel resolved from IoC and waits
        /// until its Start completes.
        /// </summary>
        private async Task DoInventoryJob(WizardActionsToRunData data)
        {
            DocuBoardLogging.DocuBoardBllLogger.Debug(StringTable.CurrentWindowsCredentialsWithUsernameOfTaskExecutor + WindowsIdentity.GetCurrent().Name);
            StatusViewModel wizardEndActionsViewModel = IoC.Get<StatusViewModel>();
            wizardEndActionsViewModel.WizardActionsToRunData = data;
            await wizardEndActionsViewModel.Start();
        }
    }
}
