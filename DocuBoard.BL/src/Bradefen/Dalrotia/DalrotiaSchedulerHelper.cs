/*
 * Connects to a WMI namespace on a given host and uses that connection to read an application path
 * from a settings class, to delete the scheduler jobs that carry a given scan name, or to replace
 * such a job with a newly written one. Each public method first calls
 * GetOrCreateManagementScopeForWmiNamespaceAsync and stops with its error result if connecting
 * fails. Later WMI failures are caught and returned as exception results. The user, password and
 * domain given to the constructor are used only for remote hosts. SetJobViaWmi writes its two
 * times through ConvertToDalrotiaTimeFormat, whose output depends on the clock and time zone of
 * the machine running this code.
 */
using System;
using System.Management;
using System.Threading.Tasks;

using DocuBoard.Common.Helper;
using DocuBoard.Common.Utilities;
using Bradefen.Interfaces.Dalrotia;

namespace DocuBoard.BL.Bradefen.Dalrotia
{
    using xa = DocuBoard.Resources.Strings;
    public class DalrotiaSchedulerHelper
    {
        public string Domain { get; set; }
        public string User { get; set; }
        public string Password { get; set; }

        public DalrotiaSchedulerHelper(string user, string password, string domain)
        {
            User = user;
            Password = password;
            Domain = domain;
        }

        /// <summary>
        /// Diese Methode liefert den für Dalrotia definierten AppPfad als String zurück
        /// </summary>
        /// <param name="hostname"></param>
        /// <returns></returns>
        public async Task<Result<string>> GetDalrotiaInstallationPath(string hostname)
        {
            Result<ManagementScope> m = await GetOrCreateManagementScopeForWmiNamespaceAsync(xa.DalrotiaGuardNameSpace, hostname);
            if (m.IsError)
            {
                // One specific COM error code gets its own message; every other connection failure
                // is passed on with its original error through FromResult.
                if (m.Exception is System.Runtime.InteropServices.COMException exception && exception.ErrorCode == -2147023174)
                {
                    return Result<string>.AsError(xa.DalrotiaWMIUnavailableInfo);
                }

                return Result<string>.FromResult(m);
            }

            // retreive Dalrotia install path via WMI
            try
            {
                ManagementPath path = new ManagementPath(xa.DalrotiaSchedulerSetting);

                ManagementClass managementClass = new ManagementClass(m.Data, path, null);

                // The first instance with a non-blank value in the xa.FilenameIndex property wins;
                // if none has one, the not-found warning below is returned as an error.
                foreach (ManagementBaseObject o in managementClass.GetInstances())
                {
                    string appPath = o.GetPropertyValue(xa.FilenameIndex).ToString();

                    if (!string.IsNullOrWhiteSpace(appPath))
                    {
                        return Result<string>.AsSuccess(appPath);
                    }
                }

                // no Dalrotia setting found => set error
                return Result<string>.AsError(xa.DalrotiaControlCenterNotFoundWarning);
            }
            catch (Exception ex)
            {
                return Result<string>.FromException(ex);
            }
        }

        private async Task<Result<ManagementScope>> GetOrCreateManagementScopeForWmiNamespaceAsync(string wmiNamespace, string hostname)
        {
            ConnectionOptions options = null;
            try
            {
                ManagementScope scope = default;
                // Because of ConfigureAwait(false), the rest of this method, including the
                // blocking Connect call, may continue on a thread-pool thread instead of the
                // caller's context.
                bool isLocal = await Utility.IsLocalMachineAsync(hostname).ConfigureAwait(false);

                if (isLocal)
                {
                    // Local connections are built without ConnectionOptions, because WMI rejects
                    // explicit credentials for connections to the local machine.
                    scope = new ManagementScope($"\\\\{hostname}\\{wmiNamespace}");
                }
                else
                {
                    string user = User;
                    // A non-blank Domain is put in front of the user name, separated by
                    // xa.BackslashString; with a blank Domain the bare user name is sent.
                    if (!string.IsNullOrWhiteSpace(Domain))
                    {
                        user = Domain + xa.BackslashString + user;
                    }

                    // Remote connections impersonate with privileges enabled and give up after ten
                    // seconds.
                    options = new ConnectionOptions
                    {
                        Username = user,
                        Password = Password,
                        Impersonation = ImpersonationLevel.Impersonate,
                        Authentication = AuthenticationLevel.Default,
                        EnablePrivileges = true,
                        Timeout = new TimeSpan(0, 0, 10)
                    };

                    scope = await Task.Run(() => new ManagementScope($"\\\\{hostname}\\{wmiNamespace}", options));
                }

                // The scope is connected here, so an unreachable host or refused credentials
                // surface at this point and become an exception result instead of failing in later
                // queries.
                scope.Connect();
                return Result<ManagementScope>.AsSuccess(scope);
            }
            catch (Exception ex)
            {
                return Result<ManagementScope>.FromException(ex);
            }
        }

        /// <summary>
        /// Diese Methode löscht den Dalrotia Scan anhand von WMI auf dem entsprechenden Hostsystem
        /// </summary>
        /// <param name="hostname"></param>
        /// <param name="scanName"></param>
        /// <returns></returns>
        public async Task<Result> DeleteJobViaWmi(string hostname, string scanName)
        {
            Result<ManagementScope> resultDalrotiaMsc = await GetOrCreateManagementScopeForWmiNamespaceAsync(xa.DalrotiaGuardNameSpace, hostname);
            if (resultDalrotiaMsc.IsError)
            {
                return resultDalrotiaMsc;
            }

            try
            {
                ManagementPath path = new ManagementPath(xa.DalrotiaSchedulerJobs);
                ManagementClass managementClass = new ManagementClass(resultDalrotiaMsc.Data, path, null);

                // Every instance whose scan name equals scanName is deleted, so duplicates all go,
                // and finding no match still ends in success; a null scanName matches instances
                // whose property is missing or null.
                foreach (ManagementObject o in managementClass.GetInstances())
                {
                    if (o.GetPropertyValue(xa.ScanName)?.ToString() != scanName)
                    {
                        continue;
                    }

                    o.Delete();
                }
            }
            catch (Exception ex)
            {
                return Result.FromException(ex);
            }

            return Result.AsSuccess();
        }

        /// <summary>
        /// Erstellt über WMI einen neuen Scheduler-Job
        /// </summary>
        /// <param name="hostname"></param>
        /// <param name="scanName"></param>
        /// <param name="scanDescription"></param>
        /// <param name="daysOfTheWeek"></param>
        /// <param name="intervallMode"></param>
        /// <param name="guiMode"></param>
        /// <param name="startTime"></param>
        /// <param name="nextStartTime"></param>
        /// <param name="profileName"></param>
        /// <returns></returns>
        public async Task<Result> SetJobViaWmi(
                                                string hostname,
                                                string scanName,
                                                string scanDescription,
                                                DalrotiaDaysOfTheWeekFlagEnum? daysOfTheWeek,
                                                DalrotiaScanIntervallEnum intervallMode,
                                                DalrotiaSchedulerGuiModeEnum guiMode,
                                                DateTime startTime,
                                                DateTime nextStartTime,
                                                string profileName
                                                )
        {
            Result<ManagementScope> resultDalrotiaMsc = await GetOrCreateManagementScopeForWmiNamespaceAsync(xa.DalrotiaGuardNameSpace, hostname);
            if (resultDalrotiaMsc.IsError)
            {
                return resultDalrotiaMsc;
            }

            try
            {
                //löscht vorher den Scan falls vorhanden, über die Sheduler ScanName
                ManagementPath path = new ManagementPath(xa.DalrotiaSchedulerJobs);
                // Removing jobs with the same scan name first leaves exactly one job under that
                // name once Put succeeds.
                ManagementClass managementClass = new ManagementClass(resultDalrotiaMsc.Data, path, null);

                foreach (ManagementObject o in managementClass.GetInstances())
                {
                    if (o.GetPropertyValue(xa.ScanName)?.ToString() != scanName)
                    {
                        continue;
                    }

                    o.Delete();
                }

                // create new job
                ManagementObject newJob = managementClass.CreateInstance();

                //Sheduler Einträge schreiben
                newJob[xa.ScanName] = scanName;
                newJob[xa.ScanDescription] = scanDescription;
                // A null daysOfTheWeek stays null through the nullable cast, so the property is
                // written as null.
                newJob[xa.DaysOfTheWeek] = (int?)daysOfTheWeek;
                newJob[xa.IntervallMode] = (int)intervallMode;
                newJob[xa.ScanType] = 0;
                newJob[xa.SchedulerType] = 0;
                newJob[xa.GuiMode] = (int)guiMode;
                newJob[xa.UsePackage] = true;


                newJob[xa.ScanProfile] = profileName;



                // nextStartTime is stored in the next-start property and startTime in the start
                // property, both in the same converted format.
                string convertedStartTime = ConvertToDalrotiaTimeFormat(nextStartTime);
                newJob[xa.DalrotiaNextStartTime] = convertedStartTime;

                string convertedNextStartTime = ConvertToDalrotiaTimeFormat(startTime);
                newJob[xa.DalrotiaStartTime] = convertedNextStartTime; //Speicherung der Startzeit im gewünschten Zeitformat

                // Put stores the new instance; the deletions above have already taken effect, so
                // if Put throws, no job with this name remains on the host.
                newJob.Put();
            }
            catch (Exception ex)
            {
                return Result.FromException(ex);
            }

            return Result.AsSuccess();
        }

        /// <summary>
        /// Konvertiert die Zeit in das Dalrotia Zeitformat
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        private string ConvertToDalrotiaTimeFormat(DateTime time)
        {
            // calculate time zone effects
            var startDate = DateTime.UtcNow.AddHours(2).ToShortDateString();
            // Both dates use the current culture's short date pattern and are compared as strings.
            // An hour is added when the date two hours ahead of UTC is still today's local date:
            // at UTC+01:00, 10:00 local is 09:00 UTC, which plus two hours is 11:00 on the same
            // day, so an hour is added; at 23:30 local, 22:30 UTC plus two hours falls on the next
            // day, so the time is kept.
            var today = DateTime.Now.ToShortDateString();

            if (startDate == today)
            {
                time = time.AddHours(1);
            }

            // The result is the formatted time followed by the current local UTC offset in
            // minutes, formatted with DalrotiaTimeZoneFormat. At UTC+01:00, 60 is appended.
            string convertedTime = time.ToString(xa.DalrotiaTimeFormat);
            // The offset is taken for the current instant, not for time, so a time on the other
            // side of a daylight saving change still gets today's offset.
            convertedTime = convertedTime + TimeZoneInfo.Local.GetUtcOffset(System.DateTime.UtcNow).TotalMinutes.ToString(xa.DalrotiaTimeZoneFormat);

            return convertedTime;
        }
    }
}
