using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.FtpClient;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.DocuBoard;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.Version;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;

namespace DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain
{
    /// <summary>
    /// Finds a version's encrypted package file in the configured package sources (folders and FTP
    /// servers, in the order the server lists them) and opens, checks or copies it. Dispose closes
    /// the FTP connections it opened.
    /// </summary>
    public class DeploymentFileHelper : IDisposable
    {
        private readonly IPackageManagerService _packageManagerService;
        private readonly List<FtpClient> _ftpClients = new List<FtpClient>();

        public DeploymentFileHelper(IPackageManagerService packageManagerService)
        {
            _packageManagerService = packageManagerService;
        }

        /// <summary>
        /// A stream of the first source that holds the version's file; an error when none does.
        /// </summary>
        public async Task<Result<Stream>> GetFile(VersionViewModel version)
        {
            Result<IList<DeployablePackageSourceDTO>> sources = await _packageManagerService.GetDeployablePackageSource(null);
            if (sources.IsError)
            {
                return Result<Stream>.AsError(sources.Message);
            }

            foreach (DeployablePackageSourceDTO source in sources.Data ?? new List<DeployablePackageSourceDTO>())
            {
                try
                {
                    Stream stream = await Task.Run(() => OpenFromSource(source, version.EncryptedFileName));
                    if (stream != null)
                    {
                        return Result<Stream>.AsSuccess(stream);
                    }
                }
                catch (Exception ex)
                {
                    DocuBoard.Logging.DocuBoardLogging.DocuBoardBllLogger.Warn($"Package source {source.Path} not readable: {ex.Message}");
                }
            }

            return Result<Stream>.AsError($"The package file {version.EncryptedFileName} of {version.PackageID} is in no package source.");
        }

        public async Task<Result> CheckAvailable(VersionViewModel version)
        {
            Result<Stream> file = await GetFile(version);
            file.Data?.Dispose();
            return file.IsSuccess ? Result.AsSuccess() : Result.AsError(file.Message);
        }

        /// <summary>
        /// Copies the version's encrypted file into the target folder under its own name.
        /// </summary>
        public async Task<Result> SaveFileLocal(DeployablePackageSourceDTO target, VersionViewModel version)
        {
            Result<Stream> file = await GetFile(version);
            if (file.IsError)
            {
                return Result.AsError(file.Message);
            }

            using (Stream source = file.Data)
            using (FileStream destination = File.Create(Path.Combine(target.Path, version.EncryptedFileName)))
            {
                await source.CopyToAsync(destination);
            }

            return Result.AsSuccess();
        }

        public void Dispose()
        {
            foreach (FtpClient client in _ftpClients)
            {
                client.Dispose();
            }

            _ftpClients.Clear();
        }

        private Stream OpenFromSource(DeployablePackageSourceDTO source, string fileName)
        {
            if (source.Kind == global::Bradefen.Data.Entities.DocuBoard.DeployablePackageSourceKind.FTP)
            {
                var uri = new Uri(source.Path.Contains("://") ? source.Path : "ftp://" + source.Path);
                var client = new FtpClient
                {
                    Host = uri.Host,
                    Port = uri.IsDefaultPort ? 21 : uri.Port,
                    Credentials = new NetworkCredential(source.Username, source.Password)
                };
                client.Connect();
                _ftpClients.Add(client);
                return client.OpenRead(uri.AbsolutePath.TrimEnd('/') + "/" + fileName);
            }

            string path = Path.Combine(source.Path, fileName);
            return File.Exists(path) ? File.OpenRead(path) : null;
        }
    }
}
