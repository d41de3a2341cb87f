/*
 * Reads, writes, deletes and lists files on an FTP server, retrying each operation once per
 * allowed SSL/TLS protocol value until one attempt succeeds. The constructor builds the list of
 * candidate protocols. Initialize stores the FTP setting and moves its preferred protocol to the
 * front. Every operation then walks that list and opens a new connected client for each attempt. A
 * successful TestConnection reorders the shared list and writes the winning protocol back into the
 * setting. When all attempts fail, the per-protocol error messages are joined into one error
 * result.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.FtpClient;
using System.Net.Security;
using System.Security.Authentication;
using System.Threading;
using System.Threading.Tasks;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.DriverDepot;
using DocuBoard.DataObjects.Entities.DriverDepot;
using DocuBoard.DataObjects.Entities.DriverDepot.Protocol.Ftp;
using DocuBoard.Logging;

#endregion

namespace DocuBoard.BL.Bradefen.DriverDepot.Protocol.Ftp
{
    public class DriverDepotFtpFileService : IDriverDepotFileService, IDisposable
    {
        /// <summary>
        /// Callbacks run by Dispose in list order; null entries are skipped.
        /// </summary>
        private readonly List<Action> _disposeActions;
        private DriverDepotSetting _setting;
        /// <summary>
        /// Protocols to try, in order of trial; shared by all operations and reordered by
        /// Initialize and TestConnection.
        /// </summary>
        private List<SslProtocols> _sslProtocols;
        public DriverDepotFtp FtpSetting { get; private set; }


        /// <summary>
        /// An FtpClient that configures itself from the owning service's FTP setting and connects
        /// inside its constructor, so a new instance has either connected or already failed to
        /// connect.
        /// </summary>
        private class ConfiguredFtpClient : FtpClient
        {
            /// <summary>
            /// Blocks the constructor until ConnectCallback signals that the asynchronous connect
            /// has finished, successfully or not.
            /// </summary>
            private readonly ManualResetEvent _mReset = new ManualResetEvent(false);

            public ConfiguredFtpClient(DriverDepotFtpFileService fileService, SslProtocols sslProtocol)
            {
                _mReset.Reset();

                DataConnectionType = FtpDataConnectionType.AutoPassive;
                Host = fileService.FtpSetting.Hostname;
                Port = (int)fileService.FtpSetting.HostPort;
                // An encryption value outside the three handled cases leaves the client's default
                // encryption mode in place.
                switch (fileService.FtpSetting.Encryption)
                {
                    case DriverDepotFtpEncryption.None:
                        EncryptionMode = FtpEncryptionMode.None;
                        break;
                    case DriverDepotFtpEncryption.Explicit:
                        EncryptionMode = FtpEncryptionMode.Explicit;
                        break;
                    case DriverDepotFtpEncryption.Implicit:
                        EncryptionMode = FtpEncryptionMode.Implicit;
                        break;
                }
                SocketKeepAlive = false;
                SslProtocols = sslProtocol;
                // Data-channel encryption is requested regardless of the control-channel mode
                // chosen above.
                DataConnectionEncryption = true;
                Credentials = new NetworkCredential(fileService.FtpSetting.FtpUsername, fileService.FtpSetting.FtpPassword);
                ValidateCertificate += Client_ValidateCertificate;
                // The client passes itself as the async state so the callback can complete the
                // connect on the same instance. WaitOne below turns this into a blocking connect,
                // which is why every caller builds clients inside Task.Run.
                BeginConnect(ConnectCallback, this);

                _mReset.WaitOne();
            }

            /// <summary>
            /// Accepts the server certificate only when the platform reports no policy errors, such
            /// as a name mismatch or a chain error.
            /// </summary>
            private void Client_ValidateCertificate(FtpClient control, FtpSslValidationEventArgs e)
            {
                e.Accept = e.PolicyErrors == SslPolicyErrors.None;
            }

            /// <summary>
            /// Connect errors are logged here and not rethrown, so the constructor returns normally
            /// even when the connection failed. Set in the finally block releases the waiting
            /// constructor on every path.
            /// </summary>
            private void ConnectCallback(IAsyncResult ar)
            {
                var client = ar.AsyncState as FtpClient;
                try
                {
                    if (client == null)
                    {
                        throw new InvalidOperationException("Die Client Instanz ist null; Die Verbindung konnte nicht hergestellt werden.");
                    }

                    client.EndConnect(ar);
                }
                catch (Exception exception)
                {
                    DocuBoardLogging.DocuBoardBllLogger.Error("Die TCP/IP Verbindung konnte nicht hergestellt werden.", exception);
                }
                finally
                {
                    _mReset.Set();
                }
            }


        }

        /// <summary>
        /// Starts from every SslProtocols enum value and drops any whose bits include Ssl2 or Ssl3,
        /// so combined values containing either are removed too. None has no bits set and stays in
        /// the list.
        /// </summary>
        public DriverDepotFtpFileService()
        {
            _disposeActions = new List<Action>();
            _sslProtocols = Enum.GetValues(typeof(SslProtocols)).Cast<SslProtocols>().Where(x => !IsObsoleteProtocol(x)).ToList();
        }

        /// <summary>
        /// True when an Ssl2 or Ssl3 bit is set. For example, Ssl3 | Tls shares the Ssl3 bit and
        /// counts as obsolete, while Tls12 alone does not.
        /// </summary>
        private static bool IsObsoleteProtocol(SslProtocols sslProtocol)
        {
            return (sslProtocol & (SslProtocols.Ssl2 | SslProtocols.Ssl3)) != 0;
        }

        /// <summary>
        /// Must run before the other methods, which read FtpSetting without null checks.
        /// </summary>
        public Task<Result> Initialize(DriverDepotSetting setting)
        {
            if (!(setting.Protocol is DriverDepotFtp))
            {
                return Task.FromResult(Result.AsError("FTP-Einstellung konnten nicht gefunden werden."));
            }

            _setting = setting;
            FtpSetting = setting.Protocol as DriverDepotFtp;

            // The preferred protocol is removed and reinserted at index 0 so it is tried first. If
            // it was not in the list, Remove does nothing and it is simply added at the front.
            if (!IsObsoleteProtocol(FtpSetting.FirstSslProtocol))
            {
                _sslProtocols.Remove(FtpSetting.FirstSslProtocol);
                _sslProtocols.Insert(0, FtpSetting.FirstSslProtocol);
            }
            return Task.FromResult(Result.AsSuccess());
        }

        /// <summary>
        /// The first protocol whose client opens the file for reading ends the loop with that
        /// stream.
        /// </summary>
        public Task<Result<Stream>> GetFile(string fullfilename, DateTime fileUpdateDate)
        {
            return Task.Run(() =>
            {
                if (string.IsNullOrWhiteSpace(FtpSetting.FtpUsername))
                {
                    return Result<Stream>.AsError("Es wurde kein FTP-Benutzer angegeben.");
                }

                var errorMessages = new Dictionary<SslProtocols, string>();
                // Iterates over a snapshot, so a reorder of the shared list by TestConnection does
                // not disturb this loop.
                foreach (var sslProtocol in _sslProtocols.ToList())
                {
                    try
                    {
                        using (var ftpClient = new ConfiguredFtpClient(this, sslProtocol))
                        {
                            var stream = ftpClient.OpenRead(fullfilename);
                            return Result<Stream>.AsSuccess(stream);
                        }

                    }
                    catch (Exception ex)
                    {
                        errorMessages.Add(sslProtocol, ex.Message);
                    }
                }

                // The error lists every attempted protocol with its exception text, one per line.
                return Result<Stream>.AsError("Mit dem Repository konnte keine Verbindung aufgebaut werden. Versuchte SSL-Protokolle: " + Environment.NewLine + string.Join(Environment.NewLine, errorMessages.Select(x => string.Format("SSL-Protokoll: {0} Fehler: {1}", x.Key, x.Value))));
            });
        }

        public async Task<Result> DeleteFile(string fileName)
        {
            if (string.IsNullOrWhiteSpace(FtpSetting.FtpUsername))
            {
                return Result.AsError("Es wurde kein FTP-Benutzer angegeben.");
            }

            var errorMessages = new Dictionary<SslProtocols, string>();
            foreach (var sslProtocol in _sslProtocols.ToList())
            {
                try
                {
                    // Awaiting the pool task rethrows any exception from the lambda, so a failed
                    // attempt lands in the catch below and the loop moves on to the next protocol.
                    var result = await Task.Run(() =>
                    {
                        using (var ftpClient = new ConfiguredFtpClient(this, sslProtocol))
                        {
                            ftpClient.DeleteFile(fileName);
                            return Result.AsSuccess();
                        }
                    });

                    return result;
                }
                catch (Exception ex)
                {
                    errorMessages.Add(sslProtocol, ex.Message);
                }
            }

            return Result.AsError("Mit dem Repository konnte keine Verbindung aufgebaut werden. Versuchte SSL-Protokolle: " + Environment.NewLine + string.Join(Environment.NewLine, errorMessages.Select(x => string.Format("SSL-Protokoll: {0} Fehler: {1}", x.Key, x.Value))));
        }

        public async Task<Result> SaveFile(Stream fileStream, string fileName, DateTime fileUpdateDate)
        {
            if (string.IsNullOrWhiteSpace(FtpSetting.FtpUsername))
            {
                return Result.AsError("Es wurde kein FTP-Benutzer angegeben.");
            }

            var errorMessages = new Dictionary<SslProtocols, string>();
            foreach (var sslProtocol in _sslProtocols.ToList())
            {
                try
                {
                    var result = await Task.Run(() =>
                    {
                        using (var ftpClient = new ConfiguredFtpClient(this, sslProtocol))
                        {
                            var stream = ftpClient.OpenWrite(fileName);
                            // Rewinds first because the caller may already have read the stream.
                            // On a non-seekable stream Seek throws, and that is recorded as this
                            // protocol's failure.
                            fileStream.Seek(0, SeekOrigin.Begin);
                            fileStream.CopyTo(stream);
                            // Closing the write stream ends the transfer before the client is
                            // disposed.
                            stream.Close();
                            return Result.AsSuccess();
                        }
                    });

                    return result;
                }
                catch (Exception ex)
                {
                    errorMessages.Add(sslProtocol, ex.Message);
                }
            }

            return Result.AsError("Mit dem Repository konnte keine Verbindung aufgebaut werden. Versuchte SSL-Protokolle: " + Environment.NewLine + string.Join(Environment.NewLine, errorMessages.Select(x => string.Format("SSL-Protokoll: {0} Fehler: {1}", x.Key, x.Value))));
        }

        /// <summary>
        /// Unlike the other operations, it does not check for an FTP user name. A name listing of
        /// the server's current directory serves as the probe.
        /// </summary>
        public Task<Result> TestConnection()
        {

            return Task.Run(() =>
            {
                var errorMessages = new Dictionary<SslProtocols, string>();
                foreach (var sslProtocol in _sslProtocols.ToList())
                {
                    try
                    {
                        using (var ftpClient = new ConfiguredFtpClient(this, sslProtocol)) { ftpClient.GetNameListing(); }

                        // The working protocol moves to the front of the shared list and is
                        // written back into the setting. Later operations on this instance, and a
                        // later Initialize from the same setting object, then try it first. This
                        // change during the loop is why the loop enumerates a ToList copy;
                        // modifying a list while enumerating it directly throws.
                        _sslProtocols.Remove(sslProtocol);
                        _sslProtocols.Insert(0, sslProtocol);
                        FtpSetting.FirstSslProtocol = sslProtocol;
                        return Result.AsSuccess();
                    }
                    catch (FtpCommandException ftpEx)
                    {
                        errorMessages.Add(sslProtocol, ftpEx.Message);
                    }
                    catch (Exception ex)
                    {
                        errorMessages.Add(sslProtocol, ex.Message);
                    }
                }

                return Result.AsError("Mit dem Repository konnte keine Verbindung aufgebaut werden. Versuchte SSL-Protokolle: " + Environment.NewLine + string.Join(Environment.NewLine, errorMessages.Select(x => string.Format("SSL-Protokoll: {0} Fehler: {1}", x.Key, x.Value))));
            });
        }

        /// <summary>
        /// Runs each registered non-null dispose action once, in order.
        /// </summary>
        public void Dispose()
        {
            foreach (var disposeAction in _disposeActions)
            {
                if (disposeAction != null)
                {
                    disposeAction();
                }
            }
        }
    }
}
