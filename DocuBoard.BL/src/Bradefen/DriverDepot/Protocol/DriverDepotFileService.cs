/*
 * Combines a local cache with a remote FTP or SFTP store behind one file-service interface.
 * Initialize must run first: it picks the remote service from the setting's protocol type and
 * creates the local one, and the other methods use both fields without null checks. Reads try the
 * cache first. On a miss or a stale entry they download the file, store it in the cache and reopen
 * it from there. Deletes, saves and connection tests handle the cache first and reach the remote
 * store only if that step succeeds.
 */
#region Using Directives

using System;
using System.IO;
using System.Threading.Tasks;
using DocuBoard.BL.Bradefen.DriverDepot.Protocol.Ftp;
using DocuBoard.BL.Bradefen.DriverDepot.Protocol.Local;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.DriverDepot;
using DocuBoard.DataObjects.Entities.DriverDepot;
using DocuBoard.DataObjects.Entities.DriverDepot.Protocol.Sftp;
using DocuBoard.Logging;

#endregion

namespace DocuBoard.BL.Bradefen.DriverDepot.Protocol
{
    public class DriverDepotFileService : IDriverDepotFileService, IDisposable
    {
        private IDriverDepotFileService _customProtocolService;
        private IDriverDepotFileService _localProtocolService;
        private DriverDepotSetting _setting;

        /// <summary>
        /// The remote service is initialized before the local one, but only the local service's
        /// result is returned. A null or unknown protocol returns an error and leaves both services
        /// unset.
        /// </summary>
        public async Task<Result> Initialize(DriverDepotSetting setting)
        {
            _setting = setting;
            if (setting.Protocol == null)
            {
                return Result.AsError("Es konnte keine passende Repositoryeinstellung ermittelt werden.");
            }

            if (setting.Protocol is DataObjects.Entities.DriverDepot.Protocol.Ftp.DriverDepotFtp)
            {
                _customProtocolService = new DriverDepotFtpFileService();
            }
            else if (setting.Protocol is DriverDepotSftp)
            {
                _customProtocolService = new SFtp.DriverDepotSFtpFileService();
            }
            else
            {
                return Result.AsError("Der Übertragungstyp ist nicht unterstützt.");
            }

            await _customProtocolService.Initialize(setting);

            _localProtocolService = new DriverDepotLocalFileService();
            return await _localProtocolService.Initialize(setting);
        }

        /// <summary>
        /// Any cache failure is logged as a warning and falls through to the remote download,
        /// including a stale entry the local service has just deleted. After a download, a
        /// successful result carries a stream that the local service opened from the cache, not the
        /// remote stream, so it is tracked and closed by the local service's Dispose.
        /// </summary>
        public async Task<Result<Stream>> GetFile(string fullfilename, DateTime fileUpdateDate)
        {
            var localResult = await _localProtocolService.GetFile(fullfilename, fileUpdateDate);
            if (localResult.IsSuccess)
            {
                return localResult;
            }

            if (localResult.IsError)
            {
                DocuBoardLogging.DocuBoardBllLogger.Warn(localResult.Message);
            }

            var customResult = await _customProtocolService.GetFile(fullfilename, fileUpdateDate);
            if (customResult.IsError)
            {
                return customResult;
            }

            // The finally block disposes the remote stream whether saving succeeded, failed or
            // threw, because only the cached copy is handed out.
            try
            {
                var saveResult = await _localProtocolService.SaveFile(customResult.Data, fullfilename, fileUpdateDate);
                if (saveResult.IsError)
                {
                    return Result<Stream>.AsError(saveResult.Message);
                }

                return await _localProtocolService.GetFile(fullfilename, fileUpdateDate);
            }
            catch (Exception ex)
            {
                return Result<Stream>.AsError("Der Treiber konnte nicht geladen werden. Fehler: " + ex.Message);
            }
            finally
            {
                customResult.Data?.Dispose();
            }
        }

        public async Task<Result> DeleteFile(string fullFileName)
        {
            var localResult = await _localProtocolService.DeleteFile(fullFileName);
            if (localResult.IsError)
            {
                return localResult;
            }

            // The cache delete counts a missing entry as success, so the remote delete still runs
            // when nothing was cached.
            return await _customProtocolService.DeleteFile(fullFileName);
        }

        /// <summary>
        /// The same stream is consumed twice. The local service copies it into the cache first, and
        /// the FTP service then seeks it back to the start before uploading, so a non-seekable
        /// stream can reach the cache but not the FTP store.
        /// </summary>
        public async Task<Result> SaveFile(Stream fileStream, string fileName, DateTime fileUpdateDate)
        {
            var localResult = await _localProtocolService.SaveFile(fileStream, fileName, fileUpdateDate);
            if (localResult.IsError)
            {
                return localResult;
            }

            return await _customProtocolService.SaveFile(fileStream, fileName, fileUpdateDate);
        }

        /// <summary>
        /// Checks the cache directory's permissions first and contacts the remote store only when
        /// those pass.
        /// </summary>
        public async Task<Result> TestConnection()
        {
            var localResult = await _localProtocolService.TestConnection();
            if (localResult.IsError)
            {
                return localResult;
            }

            return await _customProtocolService.TestConnection();
        }

        /// <summary>
        /// Casting a null field yields null, so the conditional call skips any service that
        /// Initialize never created.
        /// </summary>
        public void Dispose()
        {
            ((IDisposable)_localProtocolService)?.Dispose();
            ((IDisposable)_customProtocolService)?.Dispose();
        }
    }
}
