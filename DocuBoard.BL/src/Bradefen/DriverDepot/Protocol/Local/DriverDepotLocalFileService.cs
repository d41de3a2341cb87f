/*
 * Keeps a local cache directory of files, each stored under its requested name plus an update
 * stamp. GetFile finds an entry by name prefix. It deletes the entry when the stamp is older than
 * the requested update time and otherwise opens it. SaveFile replaces any existing entry for the
 * name with a freshly stamped one. Opened streams are collected and closed together by Dispose,
 * and TestConnection checks the directory's access rules instead of touching any file.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading.Tasks;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.DriverDepot;
using DocuBoard.DataObjects.Entities.DriverDepot;
using DocuBoard.Logging;
using Zenvirix.MVVM.Util.Util.Extensions;

#endregion


namespace DocuBoard.BL.Bradefen.DriverDepot.Protocol.Local
{
    /// <summary>
    /// Cache entries are named name + "_G_" + update stamp. Freshness comes from the stamp
    /// in the name, not from file system dates.
    /// </summary>
    public class DriverDepotLocalFileService : IDriverDepotFileService, IDisposable
    {
        /// <summary>
        /// Supplies the cache directory through GetLocalCachePath; set by Initialize, which the
        /// other instance methods need to have run first.
        /// </summary>
        private DriverDepotSetting _setting;

        /// <summary>
        /// Every stream handed out by GetFile, so Dispose can close them; streams held by callers
        /// become unusable once the service is disposed.
        /// </summary>
        private readonly List<Stream> _returnedStreams;

        public DriverDepotLocalFileService()
        {
            _returnedStreams = new List<Stream>();
        }

        public Task<Result> Initialize(DriverDepotSetting setting)
        {
            _setting = setting;
            return Task.FromResult(Result.AsSuccess());
        }

        /// <summary>
        /// Returns the first cache entry whose name starts with the given name, or null if none
        /// matches. This is a prefix match, so "a.zip" would also match "a.zip.old_G_…".
        /// </summary>
        public static async Task<string> GetFullFileName(string fullFilename, DriverDepotSetting setting)
        {
            var t = await Task.Run(() =>
            {
                // Split('\\') keeps only the file-name part of each path before the prefix test.
                // FirstOrDefault yields null when nothing matches, and when several entries match,
                // the order of the directory listing decides which one wins.
                var fileName = Directory.GetFiles(setting.GetLocalCachePath()).Select(x => x.Split('\\').LastOrDefault()).FirstOrDefault(x => x.StartsWith(fullFilename));
                return fileName;
            });
            // Null passes through unchanged, and callers test the result with File.Exists, which
            // returns false for null.
            return t == null ? null : Path.Combine(setting.GetLocalCachePath(), t);
        }

        /// <summary>
        /// The stamp runs year, day, month, hour, minute, second, millisecond in invariant culture.
        /// GetDateFromFileName parses the same pattern, so the two must change together.
        /// </summary>
        private string CreateFileName(string fileName, DateTime fileUpdateDate)
        {
            return fileName + "_G_" + fileUpdateDate.ToString("yyyy_dd_MM_HH_mm_ss_fff", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A stamp that does not parse yields a fallback built with EnsureMinValue instead of an
        /// exception, so callers always get a date to compare.
        /// </summary>
        private DateTime GetDateFromFileName(string fileName)
        {
            // Takes the text after the last "_G_". A name without the marker yields the whole
            // name, which fails to parse.
            var fileUpdateDateAsString = fileName.Split(new[] { "_G_" }, StringSplitOptions.None).LastOrDefault();
            try
            {
                return DateTime.ParseExact(fileUpdateDateAsString, "yyyy_dd_MM_HH_mm_ss_fff", CultureInfo.InvariantCulture);
            }
            catch
            {
                return default(DateTime).EnsureMinValue();
            }
        }

        /// <summary>
        /// A missing entry, a stale entry and an open failure all return errors, which
        /// DriverDepotFileService treats as a cache miss.
        /// </summary>
        public async Task<Result<Stream>> GetFile(string fullfilename, DateTime fileUpdateDate)
        {
            var localFile = await GetFullFileName(fullfilename, _setting);
            try
            {
                // localFile is null when nothing matched, and File.Exists(null) is false, so that
                // case is also reported as absent.
                if (!File.Exists(localFile))
                {
                    return Result<Stream>.AsError("Die Driver sind nicht im Cache vorhanden.");
                }
                // The requested time is cut to whole seconds while the stamp keeps milliseconds.
                // For an update time of h:m:s.500, the saved stamp reads s.500 and the compare
                // value s.000, so the entry is not older and counts as current.
                var fileCompareDate = new DateTime(fileUpdateDate.Year, fileUpdateDate.Month, fileUpdateDate.Day, fileUpdateDate.Hour, fileUpdateDate.Minute, fileUpdateDate.Second);
                var cacheFileDate = GetDateFromFileName(localFile);
                // A stale entry is deleted and an error is returned even when the delete succeeds,
                // so the caller fetches a new copy.
                if (cacheFileDate < fileCompareDate)
                {
                    var deleteResult = await DeleteFile(fullfilename);
                    if (deleteResult.IsError)
                    {
                        return Result<Stream>.AsError("Die Driver im Cache waren nicht auf aktuellem Stand; Und konnten nicht gelöscht werden. Fehler: " + deleteResult.Message);
                    }

                    return Result<Stream>.AsError("Die Driver im Cache waren nicht auf aktuellem Stand; Der Cache wird aktualisiert.");
                }

                // This FileStream constructor opens the file for reading and writing and lets
                // others only read it; the handle stays open until the caller or Dispose closes
                // it.
                var stream = await Task.Run(() => new FileStream(localFile, FileMode.Open));
                _returnedStreams.Add(stream);
                return Result<Stream>.AsSuccess(stream);

            }
            catch (Exception e)
            {
                return Result<Stream>.AsError("Die Driver sind nicht im Cache vorhanden (Fehler: 2) " + localFile + Environment.NewLine + e.Message);
            }
        }

        /// <summary>
        /// Deletes only the first prefix match, and a missing entry counts as success. Delete
        /// errors are logged and returned, not thrown.
        /// </summary>
        public Task<Result> DeleteFile(string fileName)
        {
            return Task.Run(async () =>
            {
                var localFileName = await GetFullFileName(fileName, _setting);
                if (!File.Exists(localFileName))
                {
                    return Result.AsSuccess();
                }
                try
                {
                    File.Delete(localFileName);
                    return Result.AsSuccess();
                }
                catch (Exception exception)
                {
                    DocuBoardLogging.DocuBoardBllLogger.Error("Der Driver im Cache konnte nicht gelöscht werden. Fehler: " + exception.Message, exception);
                    return Result.AsError("Der Driver im Cache konnte nicht gelöscht werden. Fehler: " + exception.Message);
                }
            });
        }

        /// <summary>
        /// Removes the current entry for the name and then writes the stream under a new stamped
        /// name, so a name normally has a single cache entry.
        /// </summary>
        public Task<Result> SaveFile(Stream fileStream, string fileName, DateTime fileUpdateDate)
        {
            return Task.Run(async () =>
            {
                try
                {
                    var fullFileName = await GetFullFileName(fileName, _setting);
                    if (File.Exists(fullFileName))
                    {
                        await DeleteFile(fileName);
                    }

                    // From here on, fileName holds the stamped name, not the caller's name.
                    fileName = CreateFileName(fileName, fileUpdateDate);

                    var file = Path.Combine(_setting.GetLocalCachePath(), fileName);
                    // If an entry with exactly this stamped name is still present, the save stops
                    // with an error instead of overwriting it.
                    if (File.Exists(file))
                    {
                        return Result.AsError("Die Datei konnte im Cache nicht gefunden werden.");
                    }

                    // A non-seekable stream is copied from its current position.
                    if (fileStream.CanSeek)
                    {
                        fileStream.Seek(0, SeekOrigin.Begin);
                    }

                    var localFileStream = File.Create(file);
                    fileStream.CopyTo(localFileStream);
                    localFileStream.Close();

                    return Result.AsSuccess();
                }
                catch (Exception exception)
                {
                    var message = "Die Datei konnte nicht im Cache gespeichert werden. Fehler: " + exception.Message;
                    DocuBoardLogging.DocuBoardBllLogger.Error(message, exception);
                    return Result.AsError(message);
                }
            });
        }

        /// <summary>
        /// Reads the directory's explicit and inherited access rules, keyed by security identifier.
        /// Rules for any identity count, not only those for the current user.
        /// </summary>
        public async Task<Result> TestConnection()
        {
            var writeAllow = false;
            var writeDeny = false;
            var readAllow = false;
            var readDeny = false;

            DirectorySecurity acl = null;
            try
            {
                acl = await Task.Run(() => Directory.GetAccessControl(_setting.GetLocalCachePath()));
            }
            catch (DirectoryNotFoundException)
            {
                return Result.AsError("Das Driver-Repository im Cache Verzeichnis konnte auf diesem Gerät nicht gefunden werden.");
            }

            if (acl == null)
            {
                return Result.AsError("Die Berechtigung für das Driver-Repository konnte nicht gefunden werden.");
            }


            var accessRules = await Task.Run(() => acl.GetAccessRules(true, true, typeof(SecurityIdentifier)));
            if (accessRules == null)
            {
                return Result.AsError("Die Berechtigung für das Driver-Repository konnte nicht gefunden werden.");
            }
            // A rule counts only if it holds every bit of Write or every bit of ReadAndExecute.
            // For example, Modify contains both sets and marks read and write as allowed, while a
            // rule with only ReadData does not count as read.
            foreach (FileSystemAccessRule rule in accessRules)
            {
                if ((FileSystemRights.Write & rule.FileSystemRights) == FileSystemRights.Write)
                {
                    if (rule.AccessControlType == AccessControlType.Allow)
                    {
                        writeAllow = true;
                    }
                    else if (rule.AccessControlType == AccessControlType.Deny)
                    {
                        writeDeny = true;
                    }
                }

                if ((FileSystemRights.ReadAndExecute & rule.FileSystemRights) == FileSystemRights.ReadAndExecute)
                {
                    if (rule.AccessControlType == AccessControlType.Allow)
                    {
                        readAllow = true;
                    }
                    else if (rule.AccessControlType == AccessControlType.Deny)
                    {
                        readDeny = true;
                    }
                }
            }

            // Each right needs at least one allow rule and no deny rule for any identity; read is
            // checked before write.
            if (!readAllow || readDeny)
            {
                return Result.AsError("Auf dem Cache-Verzeichnissveerzeichnis sind keine Leserechte gesetzt.");
            }

            if (!writeAllow || writeDeny)
            {
                return Result.AsError("Auf dem Cache-Verzeichnisse sind keine Schreibrechte gesetzt.");
            }

            return Result.AsSuccess();
        }

        /// <summary>
        /// Close errors are swallowed so that every tracked stream gets a close attempt.
        /// </summary>
        public void Dispose()
        {
            foreach (var returnedStream in _returnedStreams)
            {
                try
                {
                    returnedStream.Close();
                }
                catch { }
            }
        }
    }
}
