using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.BL.InventoryServices;
using DocuBoard.BL.SNMP;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.Version;
using DocuBoard.Common.Helper;
using DocuBoard.Inventory.Common;

namespace DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain
{
    /// <summary>
    /// Deploys package versions to one device over its administrative share (\\device\C$) and WMI.
    /// The deployment agent is a working folder C:\Windows\Temp\&lt;guid&gt; on the device: each
    /// version's package is copied below its Files folder, and starting the agent runs the
    /// install.cmd of every copied package in turn while a "running" marker file exists.
    /// </summary>
    public class DeploymentHelper
    {
        private const string RunningMarker = "running";

        private readonly DeploymentVersionDevice _device;
        private readonly string _domain;
        private readonly string _username;
        private readonly string _password;
        private readonly string _fileName;
        private readonly string _packageTempPath;
        private readonly DeploymentInstallationMode _installationMode;
        private readonly IProgress<Tuple<string, int>> _progress;
        private readonly List<DeploymentAdditionalFileToCopy> _additionalFiles;
        private string _remotePackagePath;

        public DeploymentHelper(DeploymentVersionDevice device, string domain, string username, string password)
        {
            _device = device;
            _domain = domain;
            _username = username;
            _password = password;
        }

        public DeploymentHelper(DeploymentVersionDevice device, string fileName, string packageTempPath, string domain,
            string username, string password, DeploymentInstallationMode installationMode, IProgress<Tuple<string, int>> progress,
            List<DeploymentAdditionalFileToCopy> additionalFiles, bool deploymentPerRemoteService)
            : this(device, domain, username, password)
        {
            _fileName = fileName;
            _packageTempPath = packageTempPath;
            _installationMode = installationMode;
            _progress = progress;
            _additionalFiles = additionalFiles ?? new List<DeploymentAdditionalFileToCopy>();
        }

        /// <summary>
        /// Creates the agent's working folder with its Files folder on the device.
        /// </summary>
        public Task InstallDeploymentAgentOnTargetDevice(Guid locationGuid, string tempPath)
        {
            return Task.Run(() => Directory.CreateDirectory(Path.Combine(ToSharePath(tempPath), "Files")));
        }

        /// <summary>
        /// Starts, without waiting, the run of every copied package's install.cmd; the marker file
        /// exists while it runs. A start that fails is logged, and the agent then counts as ended.
        /// </summary>
        public Task StartDeploymentAgentOnTargetDevice(Guid locationGuid)
        {
            string agentPath = AgentPath(locationGuid);
            string marker = Path.Combine(agentPath, RunningMarker);
            string commandLine = $@"cmd.exe /c echo.>""{marker}"" & for /d %p in (""{Path.Combine(agentPath, "Files")}\*"") do (pushd ""%p"" & if exist install.cmd call install.cmd & popd) & del ""{marker}""";

            return Task.Run(() =>
            {
                Result started = CreateWmiConnection().ExecuteRemoteProcess(commandLine, CancellationToken.None);
                if (started.IsError)
                {
                    DocuBoard.Logging.DocuBoardLogging.DocuBoardBllLogger.Error($"Deployment agent not started on {_device.ShortName}: {started.Message}", started.Exception);
                }
            });
        }

        public Task<bool> GetDeploymentAgentOnTargetDeviceRunning(Guid locationGuid)
        {
            return Task.Run(() => File.Exists(ToSharePath(Path.Combine(AgentPath(locationGuid), RunningMarker))));
        }

        /// <summary>
        /// Copies the extracted package and the additional files into a folder named after the
        /// package file below remotePackageFolderPath, where the agent installs it.
        /// </summary>
        public Result<string> RunInstallation(CancellationToken token, int installationTimeoutInMinutes, string remotePackageFolderPath)
        {
            try
            {
                _remotePackagePath = Path.Combine(remotePackageFolderPath, Path.GetFileNameWithoutExtension(_fileName));
                string target = ToSharePath(_remotePackagePath);
                _progress?.Report(Tuple.Create(_device.ShortName, 10));

                foreach (string directory in Directory.GetDirectories(_packageTempPath, "*", SearchOption.AllDirectories))
                {
                    Directory.CreateDirectory(directory.Replace(_packageTempPath, target));
                }

                Directory.CreateDirectory(target);
                foreach (string file in Directory.GetFiles(_packageTempPath, "*", SearchOption.AllDirectories))
                {
                    if (token.IsCancellationRequested)
                    {
                        return Result<string>.AsError("The deployment was cancelled.");
                    }

                    File.Copy(file, file.Replace(_packageTempPath, target), true);
                }

                foreach (DeploymentAdditionalFileToCopy additionalFile in _additionalFiles)
                {
                    File.Copy(additionalFile.LocalFilePath, Path.Combine(target, additionalFile.LocalFileName), true);
                }

                _progress?.Report(Tuple.Create(_device.ShortName, 100));
                return Result<string>.AsSuccess($"{_installationMode}: {Path.GetFileNameWithoutExtension(_fileName)} copied to {_device.ShortName}.");
            }
            catch (Exception ex)
            {
                return Result<string>.FromException(ex, ex.Message, ex.HResult);
            }
        }

        public Task<Result> RemoveDirectory(CancellationToken token)
        {
            return Task.Run(() =>
            {
                try
                {
                    string target = ToSharePath(_remotePackagePath);
                    if (Directory.Exists(target))
                    {
                        Directory.Delete(target, true);
                    }

                    return Result.AsSuccess();
                }
                catch (Exception ex)
                {
                    return Result.FromException(ex);
                }
            }, token);
        }

        /// <summary>
        /// Checks the device's installed software against the version's validate information: each
        /// entry must be installed after an install or update, and gone after a removal. The
        /// software list read (or the one passed in) comes back as Data.
        /// </summary>
        public Task<Result<AssetManagementApplicationDTO[]>> ValidateSoftwareInstallation(VersionViewModel version, CancellationToken token,
            AssetManagementApplicationDTO[] inventorySoftware)
        {
            return Task.Run(() =>
            {
                if (inventorySoftware == null)
                {
                    Result<AssetManagementApplicationDTO[]> installed = new AsyncWmiConnection(_domain, _username, _password, _device.ShortName).GetInstalledSoftware();
                    if (installed.IsError)
                    {
                        return installed;
                    }

                    inventorySoftware = installed.Data;
                }

                bool allInstalled = (version.ValidateInformations ?? new List<global::Bradefen.Data.WebServices.DocuBoard.PackageSoftwareValidateInformationDTO>())
                    .All(info => inventorySoftware.Any(app => string.Equals(app.DisplayName, info.DisplayName, StringComparison.OrdinalIgnoreCase)
                                                          && (info.DisplayVersion == null || string.Equals(app.Version, info.DisplayVersion.ToString(), StringComparison.OrdinalIgnoreCase))));
                bool expected = _installationMode == DeploymentInstallationMode.Remove ? !allInstalled : allInstalled;

                return expected
                    ? Result<AssetManagementApplicationDTO[]>.AsSuccess(inventorySoftware)
                    : Result<AssetManagementApplicationDTO[]>.AsError($"{version.PackageID} {version.Version} is not in the expected state on {_device.ShortName}.");
            }, token);
        }

        private static string AgentPath(Guid locationGuid)
        {
            return string.Format(@"C:\Windows\Temp\{0}", locationGuid);
        }

        /// <summary>
        /// C:\x on the device becomes \\device\C$\x.
        /// </summary>
        private string ToSharePath(string devicePath)
        {
            return $@"\\{_device.ShortName}\{devicePath.Substring(0, 1)}${devicePath.Substring(2)}";
        }

        private WMIConnection CreateWmiConnection()
        {
            var connection = new WMIConnection(new InventoryLogger());
            connection.Initialize(_domain, _username, _password, _device.ShortName);
            return connection;
        }
    }
}
