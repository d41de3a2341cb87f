/*
 * Downloads one encrypted software package version into a local cache, decrypts it into a private
 * temp directory, and runs its installation, update or removal on a single device through
 * DeploymentHelper, reporting progress and outcome through wizard task results. The constructor
 * creates the decryption temp directory, and DownloadVersion must succeed before ExtractPackage or
 * InstallVersion, because both read the decrypted package through the stream DownloadVersion
 * leaves open and rewind it first. Every stream, decrypted file and extraction folder the object
 * creates is recorded in its lists so that Dispose can close and delete them. A failed install can
 * be handed to the retry job service when the caller asks for it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.FtpClient;
using System.Net.Http.Headers;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using Caliburn.Micro;
using DocuBoard.BL.Bradefen.Deployment.DeploymentRules;
using DocuBoard.BL.Deployment;
using DocuBoard.BL.Deployment.RetryJob;
using DocuBoard.BL.Extensions;
using DocuBoard.BL.Localization;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.Version;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Utilities;
using DocuBoard.Contracts.VariableWizard;
using DocuBoard.Logging;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain
{
    /// <summary>
    /// Holds per-version deployment state for one target device; the instance owns temp files and
    /// open streams, so callers must dispose it once the download and install steps are done.
    /// </summary>
    public class VersionDeploymentLogic : IDisposable
    {
        /// <summary>
        /// Used only when building a DeploymentRetryJob after a failed install.
        /// </summary>
        private readonly int _customerI3D;

        /// <summary>
        /// Chooses which task result receives FinishTask on success (the version result when true,
        /// the per-device result when false) and is passed through to DeploymentHelper.
        /// </summary>
        private readonly bool _deploymentPerRemoteService;

        private readonly DeploymentInstallationMode _installationMode;

        /// <summary>
        /// Passed to DeploymentHelper.RunInstallation as its time limit.
        /// </summary>
        private readonly int _installationTimeoutInMinutes;

        /// <summary>
        /// Extraction folders created by ExtractPackage; each is deleted recursively in Dispose.
        /// </summary>
        private readonly List<string> _tempDirectories;

        private readonly string _userSelectedDomain;

        private readonly string _userSelectedPassword;

        private readonly string _userSelectedUsername;

        /// <summary>
        /// Despite holding a full path, only its file name part is passed to DeploymentHelper; it
        /// is set in DownloadVersion from the encrypted file name minus its last extension.
        /// </summary>
        private string _decrpytedVersionFileFullName;

        /// <summary>
        /// Decrypted package files removed in Dispose; a path is added only after decryption
        /// succeeds.
        /// </summary>
        private readonly List<string> _decryptedPackagesToDelete;

        private readonly DeploymentVersionDevice _deployToDevice;

        /// <summary>
        /// Same list instance the caller passed in (a new one when null), so devices added after an
        /// IOException with a particular HResult are visible to the caller.
        /// </summary>
        private readonly List<IgnoreDevice> _ignoreDevices;

        /// <summary>
        /// Folder where encrypted packages are stored and reused: an existing file there skips the
        /// download.
        /// </summary>
        private readonly string _localPackageCache;

        /// <summary>
        /// Replaced with a new list in TakeNewTempDirectory after its streams are disposed, and
        /// disposed again in Dispose.
        /// </summary>
        private List<FileStream> _openFileStreams;

        /// <summary>
        /// Directory holding the decrypted package; created by GetTemporaryDirectory and deleted in
        /// Dispose or when TakeNewTempDirectory swaps it.
        /// </summary>
        private string _tempDirectoryPath;

        /// <summary>
        /// Read stream on the decrypted package, shared by ExtractPackage and InstallVersion; each
        /// resets Position to 0 before reading.
        /// </summary>
        private FileStream _tempVersionFileStream;

        private readonly VersionViewModel _version;

        private readonly VariableWizardTaskResult _versionResult;

        /// <summary>
        /// Called with the target device at the start of the install task, before
        /// CreateAfterInstallOnDeviceActions and BeforeVersionInstallOnDevice.
        /// </summary>
        public Action<DeploymentVersionDevice> CreateBeforeInstallOnDeviceActions { get; set; }

        public Action<DeploymentVersionDevice> CreateAfterInstallOnDeviceActions { get; set; }

        /// <summary>
        /// Awaited, when set, inside the install task after the two Create actions and before the
        /// working message and DeploymentHelper are set up.
        /// </summary>
        public Func<IVariableWizardTaskResult, DeploymentVersionDevice, Task> BeforeVersionInstallOnDevice { get; set; }

        public Func<IVariableWizardTaskResult, DeploymentVersionDevice, Task> AfterVersionInstallOnDevice { get; set; }

        /// <summary>
        /// Files merged after the per-call list passed to InstallVersion, so both sets are copied
        /// to the device.
        /// </summary>
        public List<DeploymentAdditionalFileToCopy> AdditionalFileToCopy { get; set; }

        public VersionDeploymentLogic(int customerI3D, string userSelectedDomain, string userSelectedUsername,
            string userSelectedPassword, VariableWizardTaskResult versionResult, VersionViewModel version,
            DeploymentVersionDevice deployToDevice, DeploymentInstallationMode installationMode, List<IgnoreDevice> ignoreDevices = null, int installationTimeoutInMinutes = 60, string localPackageCache = null, bool deploymentPerRemoteService = false)
        {
            this._openFileStreams = new List<FileStream>();
            this._decryptedPackagesToDelete = new List<string>();
            this._tempDirectories = new List<string>();
            this._customerI3D = customerI3D;
            this._userSelectedDomain = userSelectedDomain;
            this._userSelectedUsername = userSelectedUsername;
            this._userSelectedPassword = userSelectedPassword;
            this._versionResult = versionResult;
            this._version = version;
            this._deployToDevice = deployToDevice;
            this._installationMode = installationMode;
            // A null ignore list is replaced so later Add calls in InstallVersion never hit null.
            this._ignoreDevices = ignoreDevices ?? new List<IgnoreDevice>();
            this._installationTimeoutInMinutes = installationTimeoutInMinutes;
            this._localPackageCache = localPackageCache;
            this._deploymentPerRemoteService = deploymentPerRemoteService;
            // Creates the directory the decrypted package will be written to, so DownloadVersion
            // can rely on _tempDirectoryPath being set.
            TakeNewTempDirectory();
        }

        /// <summary>
        /// Cleanup order matters: streams are closed first because the decrypted files and
        /// directories they point into cannot be deleted while still held open.
        /// </summary>
        public void Dispose()
        {
            foreach (FileStream openFileStream in this._openFileStreams)
            {
                openFileStream.Dispose();
            }

            foreach (string decryptedPackageToDelete in this._decryptedPackagesToDelete)
            {
                File.Delete(decryptedPackageToDelete);
            }

            // Extraction folders from ExtractPackage; recursive delete removes everything unpacked
            // into them.
            foreach (string tempDirectory in this._tempDirectories)
            {
                Directory.Delete(tempDirectory, true);
            }

            // Removes the decryption directory last, after the decrypted files inside it were
            // already deleted individually.
            if (!string.IsNullOrWhiteSpace(this._tempDirectoryPath))
            {
                Directory.Delete(this._tempDirectoryPath, true);
            }
        }

        /// <summary>
        /// Discards the current decryption directory and starts a fresh one; any open streams into
        /// the old directory are disposed first so the recursive delete can succeed.
        /// </summary>
        public void TakeNewTempDirectory()
        {
            // On the first call from the constructor the path is still null, so only the new
            // directory is created.
            if (!string.IsNullOrWhiteSpace(this._tempDirectoryPath))
            {
                foreach (FileStream openFileStream in this._openFileStreams)
                {
                    openFileStream.Dispose();
                }

                // A new list is used so Dispose does not dispose these streams a second time.
                this._openFileStreams = new List<FileStream>();
                Directory.Delete(this._tempDirectoryPath, true);
            }

            this._tempDirectoryPath = GetTemporaryDirectory();
        }

        /// <summary>
        /// Gets the package stream from DeploymentFileHelper, stores it in _localPackageCache
        /// unless a cached copy exists, decrypts it into _tempDirectoryPath and opens the result
        /// for reading. Every failure cancels _versionResult with FailedWithUserConfirm and returns
        /// an error Result. relaunchedAfterError limits the re-download after one particular
        /// decryption exit code to a single retry.
        /// </summary>
        public async Task<Result> DownloadVersion(CancellationToken token, bool relaunchedAfterError = false)
        {
            DeploymentFileHelper fileHelper = IoC.Get<DeploymentFileHelper>();

            this._versionResult.UpdateWorkingMessage(string.Format(BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.WorkingMessageDownloadPackageWithLoad), globalization.WorkingMessageDownloadPackageWithLoad), this._version.PackageID));

            // The stream is fetched even when a cached file already exists; in that case it is
            // closed unread further down.
            Result<Stream> fileResult = await fileHelper.GetFile(this._version);
            // Cancellation is checked only after GetFile completes, so a cancelled run still waits
            // for the request.
            if (token.IsCancellationRequested)
            {
                this._versionResult.CancelTask(BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.ResultMessageSoftwareDeploymentAborted), globalization.ResultMessageSoftwareDeploymentAborted), null, VariableWizardSuccessState.FailedWithUserConfirm);
                return Result.AsError(BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.ResultMessageSoftwareDeploymentAborted), globalization.ResultMessageSoftwareDeploymentAborted));
            }

            if (fileResult.IsError)
            {
                DocuBoardLogging.DocuBoardBllLogger.Error(fileResult.Message, fileResult.Exception);
                this._versionResult.CancelTask(fileResult.Message, null, VariableWizardSuccessState.FailedWithUserConfirm);
                return Result.AsError(fileResult.Message);
            }

            // A successful result without data is treated as a missing package, not as an empty
            // file.
            if (fileResult.Data == null)
            {
                this._versionResult.CancelTask(BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.ResultMessageSoftwarePackageNotFound), globalization.ResultMessageSoftwarePackageNotFound), null, VariableWizardSuccessState.FailedWithUserConfirm);
                return Result.AsError(BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.ResultMessageSoftwarePackageNotFound), globalization.ResultMessageSoftwarePackageNotFound));
            }

            string encrpytedFileFullName = Path.Combine(this._localPackageCache, this._version.EncryptedFileName);
            // An existing cached file is reused as is, so a cached file that is present but
            // damaged is only replaced through the decryption retry below.
            if (File.Exists(encrpytedFileFullName))
            {
                fileResult.Data.Close();
            }
            else
            {
                using (FileStream stream = File.Create(encrpytedFileFullName))
                {
                    // Only FtpDataStream exposes a Length used here for percentages; other streams
                    // are copied without progress updates.
                    if (fileResult.Data is FtpDataStream ftpDataStream)
                    {
                        Int64 fullLength = ftpDataStream.Length;
                        // Percent is (100 / fullLength) * bytes so far in decimal, rounded half
                        // away from zero; for example 2000 of 8000 bytes gives 0.0125 * 2000 = 25.
                        await fileResult.Data.CopyToWithProgressAsync(stream, 4096,
                            downloadedLenght => this._versionResult.UpdateProgressInPercent((int)Math.Round(((decimal)100 / fullLength) * downloadedLenght, 0, MidpointRounding.AwayFromZero)), token);

                    }
                    else
                    {
                        await fileResult.Data.CopyToAsync(stream, 4096, token);
                    }
                    stream.Close();
                    fileResult.Data.Close();
                }

                // A cancelled copy leaves a partial file; it is deleted so a later run does not
                // find it through File.Exists and reuse a truncated package.
                if (token.IsCancellationRequested)
                {
                    File.Delete(encrpytedFileFullName);
                    this._versionResult.CancelTask(BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.ResultMessageSoftwareDeploymentAborted), globalization.ResultMessageSoftwareDeploymentAborted), null, VariableWizardSuccessState.FailedWithUserConfirm);
                    return Result.AsError(BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.ResultMessageSoftwareDeploymentAborted), globalization.ResultMessageSoftwareDeploymentAborted));
                }
            }

            // The helper is disposed only on this path; the earlier error returns leave it as is.
            fileHelper.Dispose();

            this._versionResult.UpdateWorkingMessage(string.Format(BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.ResultMessageSoftwareInstallationDecryptPackage), globalization.ResultMessageSoftwareInstallationDecryptPackage), this._version.PackageID));
            this._decrpytedVersionFileFullName = Path.GetFileName(encrpytedFileFullName);
            // The decrypted name is the cache file name with its last extension removed, placed in
            // the temp directory; for example "pkg.zip.enc" becomes "<temp dir>\pkg.zip".
            this._decrpytedVersionFileFullName = Path.Combine(this._tempDirectoryPath, this._decrpytedVersionFileFullName.Substring(0, this._decrpytedVersionFileFullName.Length - Path.GetExtension(this._decrpytedVersionFileFullName).Length));
            Result decryptResult = DecryptDeploymentPackage(encrpytedFileFullName);
            if (decryptResult.IsError)
            {
                // For this exit code on the first attempt the cached encrypted file is deleted and
                // the whole method runs once more, forcing a fresh download; the flag makes a
                // second failure with the same code end with the try-again message instead of
                // recursing again.
                if (decryptResult.ExitCode == -2146233296 && relaunchedAfterError == false)
                {
                    File.Delete(encrpytedFileFullName);
                    return await DownloadVersion(token, true);
                }
                if (decryptResult.ExitCode == -2146233296)
                {
                    string message = BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.ResultMessageSoftwareInstallationDecryptPackageError), globalization.ResultMessageSoftwareInstallationDecryptPackageError) + Environment.NewLine + BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.ResultMessageSoftwareInstallationDecryptPackageErrorTryAgain), globalization.ResultMessageSoftwareInstallationDecryptPackageErrorTryAgain);
                    this._versionResult.CancelTask(message, null, VariableWizardSuccessState.FailedWithUserConfirm);

                    return decryptResult;
                }
                else
                {
                    string message = BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.ResultMessageSoftwareInstallationDecryptPackageErrorDetails), globalization.ResultMessageSoftwareInstallationDecryptPackageErrorDetails) + Environment.NewLine + decryptResult.Message;
                    this._versionResult.CancelTask(message, null, VariableWizardSuccessState.FailedWithUserConfirm);
                    return decryptResult;
                }
            }

            // Registered for deletion only after decryption succeeds, so Dispose deletes exactly
            // the files this instance produced.
            this._decryptedPackagesToDelete.Add(this._decrpytedVersionFileFullName);
            // Kept open for the lifetime of the object and tracked in _openFileStreams;
            // ExtractPackage and InstallVersion depend on it being set.
            this._tempVersionFileStream = File.Open(this._decrpytedVersionFileFullName, FileMode.Open, FileAccess.Read);
            this._openFileStreams.Add(this._tempVersionFileStream);

            return Result.AsSuccess();
        }

        /// <summary>
        /// Unpacks the decrypted package into a new uniquely named temp folder and returns that
        /// folder's path. Any exception, including a rejected entry path or an entry whose target
        /// file already exists, is returned as an error Result instead of thrown. When cancellation
        /// is requested the loop stops and the path is still returned, holding the entries
        /// extracted so far.
        /// </summary>
        public Result<string> ExtractPackage(CancellationToken token)
        {
            try
            {
                // Rewinds the shared stream, which may already have been read by an earlier call.
                this._tempVersionFileStream.Position = 0;
                string tempPath = GetTempFolderPath();

                // The base path is normalized and given a trailing separator so that the prefix
                // test below does not accept a sibling folder whose name merely starts with the
                // same characters.
                string basePath = Path.GetFullPath(tempPath);
                if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    basePath += Path.DirectorySeparatorChar;

                // The archive reads directly from the shared stream.
                ZipArchive archive = new ZipArchive(this._tempVersionFileStream, ZipArchiveMode.Read);
                if (archive.Entries != null && archive.Entries.Count > 0)
                {
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        if (token.IsCancellationRequested) break;
                        string entryPath = Path.GetFullPath(Path.Combine(tempPath, entry.FullName));
                        // Entry names containing ".." or rooted paths resolve outside the target
                        // folder and abort the whole extraction with an IOException.
                        if (!entryPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                            throw new IOException("Zip entry '" + entry.FullName + "' is outside of the target directory.");
                        // Each entry's parent directories are created on demand, because archives
                        // need not contain explicit directory entries.
                        string entryDirectory = Path.GetDirectoryName(entryPath);
                        if (entryDirectory != null)
                        {
                            if (!Directory.Exists(entryDirectory))
                                Directory.CreateDirectory(entryDirectory);
                            // Names ending in "/" are directory entries; only their directory is
                            // created, and no file is written.
                            if (entry.FullName?.EndsWith("/") == false)
                                entry.ExtractToFile(entryPath);
                        }
                    }
                }

                // Registered for deletion only on success; the catch path returns without adding
                // the folder.
                this._tempDirectories.Add(tempPath);
                return Result<string>.AsSuccess(tempPath);
            }
            catch (Exception ex)
            {
                return Result<string>.FromException(ex);
            }
        }

        /// <summary>
        /// Creates a fresh folder under the system temp path, retrying with new GUIDs until the
        /// name is unused, and grants the SID in everyoneSid read-and-execute rights that files and
        /// subfolders inherit.
        /// </summary>
        private string GetTempFolderPath()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            while (Directory.Exists(path))
            {
                path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            }

            Directory.CreateDirectory(path);

            SecurityIdentifier everyoneSid = new SecurityIdentifier("S-1-1-0");
            DirectorySecurity dInfo = Directory.GetAccessControl(path);

            // ContainerInherit and ObjectInherit with PropagationFlags.None let the rule apply to
            // the folder, its subfolders and every extracted file.
            dInfo.AddAccessRule(new FileSystemAccessRule(everyoneSid, FileSystemRights.ReadAndExecute, InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow));
            Directory.SetAccessControl(path, dInfo);
            return path;
        }

        /// <summary>
        /// Writes the decrypted output to _decrpytedVersionFileFullName, so that field must be set
        /// before the call, as DownloadVersion does.
        /// </summary>
        private Result DecryptDeploymentPackage(string encrpytedFileFullName)
        {
            FileCrypt fileCrypt = new FileCrypt();
            return fileCrypt.DecryptFile(encrpytedFileFullName, this._decrpytedVersionFileFullName, this._version.EncryptedFilePassword);
        }

        /// <summary>
        /// Maps a base message key to its install, update or remove variant according to
        /// _installationMode; for example ResultMessageSoftwareInstalled in Update mode yields the
        /// ResultMessageSoftwareUpdated text. Each lookup passes the resource text as the fallback
        /// to GetLocalizedString.
        /// </summary>
        private string InstallationModeToString(string translationId, string defaultText)
        {
            if (translationId == nameof(globalization.ResultMessageSoftwareInstallation))
            {
                switch (this._installationMode)
                {
                    case DeploymentInstallationMode.Install:
                        return BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.ResultMessageSoftwareInstallation), globalization.ResultMessageSoftwareInstallation);
                    case DeploymentInstallationMode.Update:
                        return BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.ResultMessageSoftwareUpdate), globalization.ResultMessageSoftwareUpdate);
                    case DeploymentInstallationMode.Remove:
                        return BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.ResultMessageSoftwareRemove), globalization.ResultMessageSoftwareRemove);
                    default:
                        break;
                }
            }
            else if (translationId == nameof(globalization.ResultMessageSoftwareInstalled))
            {
                switch (this._installationMode)
                {
                    case DeploymentInstallationMode.Install:
                        return BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.ResultMessageSoftwareInstalled), globalization.ResultMessageSoftwareInstalled);
                    case DeploymentInstallationMode.Update:
                        return BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.ResultMessageSoftwareUpdated), globalization.ResultMessageSoftwareUpdated);
                    case DeploymentInstallationMode.Remove:
                        return BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.ResultMessageSoftwareRemoved), globalization.ResultMessageSoftwareRemoved);
                    default:
                        break;
                }
            }
            else if (translationId == nameof(globalization.ResultMessageSoftwareInstallationErrored))
            {
                switch (this._installationMode)
                {
                    case DeploymentInstallationMode.Install:
                        return BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.ResultMessageSoftwareInstallationErrored), globalization.ResultMessageSoftwareInstallationErrored);
                    case DeploymentInstallationMode.Update:
                        return BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.ResultMessageSoftwareUpdateErrored), globalization.ResultMessageSoftwareUpdateErrored);
                    case DeploymentInstallationMode.Remove:
                        return BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.ResultMessageSoftwareRemoveErrored), globalization.ResultMessageSoftwareRemoveErrored);
                    default:
                        break;
                }
            }
            else if (translationId == nameof(globalization.WorkingMessageSoftwareInstallationOnDeviceErrored))
            {
                switch (this._installationMode)
                {
                    case DeploymentInstallationMode.Install:
                        return BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.WorkingMessageSoftwareInstallationOnDeviceErrored), globalization.WorkingMessageSoftwareInstallationOnDeviceErrored);
                    case DeploymentInstallationMode.Update:
                        return BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.WorkingMessageSoftwareInstallationOnDeviceUpdateErrored), globalization.WorkingMessageSoftwareInstallationOnDeviceUpdateErrored);
                    case DeploymentInstallationMode.Remove:
                        return BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.WorkingMessageSoftwareInstallationOnDeviceRemoveErrored), globalization.WorkingMessageSoftwareInstallationOnDeviceRemoveErrored);
                    default:
                        break;
                }
            }
            else if (translationId == nameof(globalization.WorkingMessageSoftwareInstallationOnDeviceErroredInProcess))
            {
                switch (this._installationMode)
                {
                    case DeploymentInstallationMode.Install:
                        return BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.WorkingMessageSoftwareInstallationOnDeviceErroredInProcess), globalization.WorkingMessageSoftwareInstallationOnDeviceErroredInProcess);
                    case DeploymentInstallationMode.Update:
                        return BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.WorkingMessageSoftwareInstallationOnDeviceUpdateErroredInProcess), globalization.WorkingMessageSoftwareInstallationOnDeviceUpdateErroredInProcess);
                    case DeploymentInstallationMode.Remove:
                        return BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.WorkingMessageSoftwareInstallationOnDeviceRemoveErroredInProcess), globalization.WorkingMessageSoftwareInstallationOnDeviceRemoveErroredInProcess);
                    default:
                        break;
                }
            }
            else if (translationId == nameof(globalization.WorkingMessageSoftwareInstallationOnDeviceInstalled))
            {
                switch (this._installationMode)
                {
                    case DeploymentInstallationMode.Install:
                        return BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.WorkingMessageSoftwareInstallationOnDeviceInstalled), globalization.WorkingMessageSoftwareInstallationOnDeviceInstalled);
                    case DeploymentInstallationMode.Update:
                        return BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.WorkingMessageSoftwareInstallationOnDeviceUpdateInstalled), globalization.WorkingMessageSoftwareInstallationOnDeviceUpdateInstalled);
                    case DeploymentInstallationMode.Remove:
                        return BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.WorkingMessageSoftwareInstallationOnDeviceRemoveInstalled), globalization.WorkingMessageSoftwareInstallationOnDeviceRemoveInstalled);
                    default:
                        break;
                }
            }
            else if (translationId == nameof(globalization.WorkingMessageSoftwareInstallationOnDeviceErroredWithError))
            {
                switch (this._installationMode)
                {
                    case DeploymentInstallationMode.Install:
                        return BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.WorkingMessageSoftwareInstallationOnDeviceErroredWithError), globalization.WorkingMessageSoftwareInstallationOnDeviceErroredWithError);
                    case DeploymentInstallationMode.Update:
                        return BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.WorkingMessageSoftwareInstallationOnDeviceUpdateErroredWithError), globalization.WorkingMessageSoftwareInstallationOnDeviceUpdateErroredWithError);
                    case DeploymentInstallationMode.Remove:
                        return BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.WorkingMessageSoftwareInstallationOnDeviceRemoveErroredWithError), globalization.WorkingMessageSoftwareInstallationOnDeviceRemoveErroredWithError);
                    default:
                        break;
                }
            }
            else if (translationId == nameof(globalization.WorkingMessageSoftwareInstallationOnDeviceInstalledWithError))
            {
                switch (this._installationMode)
                {
                    case DeploymentInstallationMode.Install:
                        return BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.WorkingMessageSoftwareInstallationOnDeviceInstalledWithError), globalization.WorkingMessageSoftwareInstallationOnDeviceInstalledWithError);
                    case DeploymentInstallationMode.Update:
                        return BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.WorkingMessageSoftwareInstallationOnDeviceUpdateInstalledWithError), globalization.WorkingMessageSoftwareInstallationOnDeviceUpdateInstalledWithError);
                    case DeploymentInstallationMode.Remove:
                        return BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.WorkingMessageSoftwareInstallationOnDeviceRemoveInstalledWithError), globalization.WorkingMessageSoftwareInstallationOnDeviceRemoveInstalledWithError);
                    default:
                        break;
                }
            }
            // Reached for keys that have no mode variants here or for a mode outside the three
            // handled cases; the caller's default text is returned unchanged.
            return defaultText;
        }

        /// <summary>
        /// Runs the install, update or remove step for the single target device and returns that
        /// device with its DeploymentHelper for later validation when the step succeeds, or an
        /// empty list otherwise. Per-device messages go to installationTaskResult; with
        /// retryIfFailed a failed version result is re-queued as a DeploymentRetryJob.
        /// </summary>
        public async Task<List<DeviceToValidate>> InstallVersion(CancellationToken token, List<DeploymentAdditionalFileToCopy> basicAdditionalFileToCopies, string packageTempPath, string remotePackageFolderPath, IVariableWizardTaskResult installationTaskResult, bool retryIfFailed = false)
        {
            List<DeviceToValidate> devicesToValidate = new List<DeviceToValidate>();
            // Normalized so the retry job below never receives null.
            if (basicAdditionalFileToCopies == null)
                basicAdditionalFileToCopies = new List<DeploymentAdditionalFileToCopy>();

            this._versionResult.UpdateWorkingMessage(InstallationModeToString(nameof(globalization.ResultMessageSoftwareInstallation), globalization.ResultMessageSoftwareInstallation));

            var runningTasks = new List<Task>();
            // The device work runs on a pool task; devicesToValidate is filled inside it and read
            // only after the task has been awaited.
            runningTasks.Add(Task.Run(async () =>
            {
                DeploymentVersionDevice deployToDevice = this._deployToDevice;
                // An early cancellation returns without touching any result, so the caller gets an
                // empty list.
                if (token.IsCancellationRequested) return;

                this.CreateBeforeInstallOnDeviceActions?.Invoke(deployToDevice);
                this.CreateAfterInstallOnDeviceActions?.Invoke(deployToDevice);
                if (this.BeforeVersionInstallOnDevice != null)
                    await this.BeforeVersionInstallOnDevice(this._versionResult, deployToDevice);


                // The localized template is formatted with the package id and the percent reset to
                // 0.
                installationTaskResult.UpdateWorkingMessage(
                    string.Format(
                        InstallationModeToString(nameof(globalization.ResultMessageSoftwareInstalled),
                            globalization.ResultMessageSoftwareInstalled), this._version.PackageID), 0);

                // Merged into a new list so the caller's list and the AdditionalFileToCopy
                // property are not modified.
                List<DeploymentAdditionalFileToCopy> additionalFileToCopies = new List<DeploymentAdditionalFileToCopy>();
                if (basicAdditionalFileToCopies?.Count > 0)
                {
                    additionalFileToCopies.AddRange(basicAdditionalFileToCopies);
                }

                if (this.AdditionalFileToCopy?.Count > 0)
                {
                    additionalFileToCopies.AddRange(this.AdditionalFileToCopy);
                }

                // Rewinds the shared decrypted-package stream.
                this._tempVersionFileStream.Position = 0;
                // The helper receives only the file name of the decrypted package; the folder to
                // copy from comes from packageTempPath.
                DeploymentHelper helper = new DeploymentHelper(deployToDevice,
                    Path.GetFileName(this._decrpytedVersionFileFullName), packageTempPath, this._userSelectedDomain,
                    this._userSelectedUsername, this._userSelectedPassword, this._installationMode,
                    installationTaskResult.UpdateWorkingStateFromIResult(),
                    additionalFileToCopies, this._deploymentPerRemoteService);
                // RunInstallation is synchronous, so it runs on its own pool task to be awaited
                // here.
                Result<string> result = await Task.Run(() => helper.RunInstallation(token, this._installationTimeoutInMinutes, remotePackageFolderPath));
                if (result.IsError)
                {
                    string errorMessage = globalization.STRING_EMPTY;

                    // An IOException gets a prefixed message; for one specific HResult the device
                    // is also added to the shared ignore list with that message.
                    if (result.Exception is IOException)
                    {
                        errorMessage = BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.ResultMessageSoftwareInstallationErrored), globalization.ResultMessageSoftwareInstallationErrored) + globalization.STRING_COLON + globalization.STRING_SPACE + result.Message;

                        var ioException = result.Exception as IOException;
                        if (ioException?.HResult == -2147024843)
                        {
                            this._ignoreDevices.Add(new IgnoreDevice(deployToDevice.I3D, errorMessage));
                        }
                    }

                    // This exit code ends the device task as CompletedWithWarning with the
                    // helper's raw message, skipping cleanup and error logging.
                    if (result.ExitCode == 0x0005BABE)
                    {
                        installationTaskResult.CancelTask(result.Message, null, VariableWizardSuccessState.CompletedWithWarning);
                    }
                    else
                    {
                        // Any other failure replaces the message with the mode-specific error text
                        // plus package id and helper message.
                        errorMessage = InstallationModeToString(nameof(globalization.WorkingMessageSoftwareInstallationOnDeviceInstalledWithError), globalization.WorkingMessageSoftwareInstallationOnDeviceInstalledWithError) + globalization.STRING_SPACE + this._version.PackageID + globalization.STRING_NEWLINE + result.Message;
                        // Remote directory cleanup is attempted before reporting; its result is
                        // not checked.
                        Result removeDirectoryResult = await helper.RemoveDirectory(token);
                        if (result.Exception != null)
                        {
                            DocuBoardLogging.DocuBoardBllLogger.Error(deployToDevice.ShortName + globalization.STRING_SPACE + globalization.InstallationErrorOccurance + globalization.STRING_SPACE + errorMessage + globalization.STRING_EXCEPTION_INNER + (result.Exception?.HResult).ToString() + globalization.STRING_EXCEPTION_TYPE + result.Exception?.GetType());
                        }
                        installationTaskResult.CancelTask(errorMessage, null, VariableWizardSuccessState.FailedWithUserConfirm);
                        errorMessage = null;
                    }
                }
                else
                {
                    // On success the version result or the device result is finished depending on
                    // _deploymentPerRemoteService, and in both cases the device is queued for
                    // validation.
                    if (this._deploymentPerRemoteService)                        
                        this._versionResult.FinishTask(result.Data);
                    else
                        installationTaskResult.FinishTask(result.Data);
                    // The helper is kept so later validation can use the same connection settings
                    // and paths.
                    devicesToValidate.Add(new DeviceToValidate { DeviceI3D = deployToDevice.I3D, DeviceShortName = deployToDevice.ShortName, InstalledVersion = this._version, DeviceTaskResult = installationTaskResult, InstallationHelper = helper });
                }
            }));

            // Waits while ten or more tasks are listed, dropping finished ones and waiting for the
            // next to complete.
            while (runningTasks.Count() >= 10)
            {
                runningTasks.RemoveWhere(x => x.Status == TaskStatus.RanToCompletion || x.Status == TaskStatus.Canceled || x.Status == TaskStatus.Faulted);
                await Task.WhenAny(runningTasks);
            }
            await Task.WhenAll(runningTasks);

            // The retry depends on _versionResult's state, not on installationTaskResult, which
            // the device failure branch cancels.
            if (retryIfFailed && this._versionResult.SuccessState == VariableWizardSuccessState.FailedWithUserConfirm)
            {
                // The retry job gets the same credentials, version, device, mode, caller-supplied
                // extra files and package path, but not the AdditionalFileToCopy property.
                IoC.Get<IDeploymentRetryJobsService>().AddRetryJob(new DeploymentRetryJob(this._customerI3D, this._userSelectedDomain, this._userSelectedUsername, this._userSelectedPassword, this._version, new List<DeploymentVersionDevice> { this._deployToDevice }, this._installationMode, basicAdditionalFileToCopies, packageTempPath));
                this._versionResult.CancelTask(BradefenLocalization.Instance.GetLocalizedString(nameof(globalization.ResultMessageSoftwareInstallationErroredScheduled), globalization.ResultMessageSoftwareInstallationErroredScheduled), null, VariableWizardSuccessState.FailedWithUserConfirm);
            }


            return devicesToValidate;
        }

        /// <summary>
        /// Creates a randomly named folder under the system temp path for the decrypted package;
        /// unlike GetTempFolderPath it neither checks for an existing folder nor changes its
        /// permissions.
        /// </summary>
        public string GetTemporaryDirectory()
        {
            string tempDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(tempDirectory);

            return tempDirectory;
        }
    }
}
