using System;
using System.IO;
using System.Threading.Tasks;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.DriverDepot;
using DocuBoard.DataObjects.Entities.DriverDepot;
using DocuBoard.DataObjects.Entities.DriverDepot.Protocol.Sftp;
using Renci.SshNet;

namespace DocuBoard.BL.Bradefen.DriverDepot.Protocol.SFtp
{
    /// <summary>
    /// The driver depot's repository on an SFTP server; each call opens its own connection.
    /// </summary>
    public class DriverDepotSFtpFileService : IDriverDepotFileService
    {
        public DriverDepotSftp SftpSetting { get; private set; }

        public Task<Result> Initialize(DriverDepotSetting setting)
        {
            if (!(setting.Protocol is DriverDepotSftp sftp))
            {
                return Task.FromResult(Result.AsError("SFTP-Einstellung konnten nicht gefunden werden."));
            }

            SftpSetting = sftp;
            return Task.FromResult(Result.AsSuccess());
        }

        public Task<Result<Stream>> GetFile(string fullFileName, DateTime fileUpdateDate)
        {
            return Run(client =>
            {
                var stream = new MemoryStream();
                client.DownloadFile(fullFileName, stream);
                stream.Seek(0, SeekOrigin.Begin);
                return Result<Stream>.AsSuccess(stream);
            }, message => Result<Stream>.AsError(message));
        }

        public Task<Result> DeleteFile(string fileName)
        {
            return Run(client =>
            {
                client.DeleteFile(fileName);
                return Result.AsSuccess();
            }, message => Result.AsError(message));
        }

        public Task<Result> SaveFile(Stream fileStream, string fileName, DateTime fileUpdateDate)
        {
            return Run(client =>
            {
                fileStream.Seek(0, SeekOrigin.Begin);
                client.UploadFile(fileStream, fileName, true);
                return Result.AsSuccess();
            }, message => Result.AsError(message));
        }

        public Task<Result> TestConnection()
        {
            return Run(client =>
            {
                client.ListDirectory(client.WorkingDirectory);
                return Result.AsSuccess();
            }, message => Result.AsError(message));
        }

        private Task<T> Run<T>(Func<SftpClient, T> action, Func<string, T> error)
        {
            return Task.Run(() =>
            {
                if (string.IsNullOrWhiteSpace(SftpSetting?.SftpUsername))
                {
                    return error("Es wurde kein SFTP-Benutzer angegeben.");
                }

                try
                {
                    using (var client = new SftpClient(SftpSetting.Hostname, (int)SftpSetting.HostPort, SftpSetting.SftpUsername, SftpSetting.SftpPassword))
                    {
                        client.Connect();
                        return action(client);
                    }
                }
                catch (Exception ex)
                {
                    return error("Mit dem Repository konnte keine Verbindung aufgebaut werden: " + ex.Message);
                }
            });
        }

        public void Dispose()
        {
        }
    }
}
