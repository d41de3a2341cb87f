/*
 * Builds a temporary installer package for one device when the wizard finishes. The package holds
 * a license key file decoded from a Base64 hash, an inf file of setup command-line switches, and a
 * configuration file written by DalrotiaConfigurationAvWinIniGenerator. Other wizard pages push
 * the customer, configuration, login, local files path and target device through
 * OnOtherPagePushData, and MainTask reads those fields, so they must arrive before it runs.
 * MainTask runs its steps in a fixed order and cancels the task at the first step that fails.
 * Outside uninstaller mode it also makes sure three firewall rules exist on the target, either
 * locally by starting a process or remotely over WMI with an output file read back over a share.
 * The finished file list is pushed on as DeploymentAdditionalFilesToCopyWizardData for the
 * deployment step.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Dalrotia;
using DocuBoard.BL.Deployment;
using DocuBoard.BL.InventoryServices;
using DocuBoard.BL.Localization;
using DocuBoard.BL.VariableWizard.Actions.Summary;
using DocuBoard.BL.VariableWizard.WizardData;
using DocuBoard.BL.VariableWizard.WizardData.AdministratorLogin;
using DocuBoard.BL.VariableWizard.WizardData.Dalrotia;
using DocuBoard.BL.VariableWizard.WizardData.Deployment;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Utilities;
using DocuBoard.Contracts.Images;
using DocuBoard.Inventory.Common;
using DocuBoard.Inventory.Common.Dalrotia.Export;
using DocuBoard.Inventory.Implementation;
using DocuBoard.Inventory.Interfaces;
using DocuBoard.Logging;
using Castle.Windsor;
using System.Linq;
using Bradefen.Interfaces.Dalrotia;

namespace DocuBoard.BL.VariableWizard.Actions.Dalrotia
{
    /// <summary>
    /// Generates a package containing the Dalrotia configuration file and the license key file after use clicks on finish.
    /// </summary>
    public class DalrotiaConfigurationGenerationEndAction : VariableWizardEndAction
    {
        /// <summary>
        /// Set from the configuration page. MainTask, CreateKeyFile, SetFirewallRule and
        /// GetTaskSummary all read it, and GetTaskSummary returns null while it is still unset.
        /// </summary>
        private InventoryWizardPageDalrotiaConfigurationInformation _configuration;
        /// <summary>
        /// Expression-bodied, so the name is read from TempValues on every access. The inf writer
        /// and the pushed file list both use this property, so the written name and the pushed name
        /// are the same.
        /// </summary>
        private string _infFileName => TempValues.Get("DalrotiaInstallerInfFileName"); //Our Inf file name
        /// <summary>
        /// Same lookup pattern as _infFileName: the key file is written under this name, referenced
        /// in the inf file and pushed under it.
        /// </summary>
        private string _keyFileName => TempValues.Get("DalrotiaInstallerKeyFileName"); //Our licence key file name
        /// <summary>
        /// Set afresh in each MainTask run to a new GUID-named folder under the system temp path.
        /// Every generated file is written directly into it.
        /// </summary>
        private string _installerFilesPath; //DalrotiaInstallerFiles folder
        /// <summary>
        /// Path on the target machine, used as a prefix in the inf file for the license file and
        /// setup.exe. It is joined by plain concatenation, so it must end with a directory
        /// separator for the names to attach correctly.
        /// </summary>
        private string _localFilesPath; //LocalFilesPath from the DalrotiaConfigurationHashesPageData
        private InventoryWizardPageDomainLoginSelected _domainLoginData;
        private InventoryWizardPageCustomerSelected _customer;
        /// <summary>
        /// The device the package is for. Its I3D selects a per-device configuration, and its
        /// ShortName is the host used for the firewall and WMI work.
        /// </summary>
        private InventoryCurrentDeviceWizardData _currentDeviceToDeploy;
        public DalrotiaConfigurationGenerationEndAction(IImageService imageService) : base(new BitmapImage(imageService.Dalrotia), BradefenLocalization.Instance.GetLocalizedString("Dalrotia.DalrotiaConfigurationGenerationFinishAction.Title", "Dalrotia Configuration Package Generation"))
        {
            
        }

        /// <summary>
        /// Each pushed page object is matched by type and kept in its field. A later push of the
        /// same type replaces the earlier one, and any type not listed is ignored.
        /// </summary>
        public override void OnOtherPagePushData(object sender, IHaveVariableWizardData wizardData)
        {
            if (wizardData is InventoryWizardPageCustomerSelected director)
                _customer = director;
            else if (wizardData is InventoryWizardPageDalrotiaConfigurationInformation dalrotia)
                _configuration = dalrotia;
            else if (wizardData is InventoryWizardPageDomainLoginSelected wizardPageDomainLogin)
            {
                var loginData = wizardData as InventoryWizardPageDomainLoginSelected;
                _domainLoginData = loginData;
            }
            if (wizardData is InventoryWizardPageDalrotiaLocalFilesPathInformation localFilesPath)
            {
                _localFilesPath = localFilesPath.LocalFilePath;
                return;
            }

            if (wizardData is InventoryCurrentDeviceWizardData deviceWizardData)
                _currentDeviceToDeploy = deviceWizardData;
        }

        /// <summary>
        /// Steps run in this order: temp folder, key file, configuration choice, inf file, firewall
        /// rules, config file, uninstaller password reset, then the file list push. Any failing
        /// step except the password reset calls CancelTask with Failed and returns, so nothing
        /// after it runs and the temp folder keeps whatever was already written.
        /// </summary>
        protected override async Task MainTask(VariableWizardTaskResult mainTaskResult, CancellationToken token)
        {
            //Create a temporary folder that will be pushed to the deployment process
            _installerFilesPath = Path.GetTempPath() + Guid.NewGuid().ToString();
            // GetTempPath returns a path ending in a separator, so appending the 36-character GUID
            // text forms a new subfolder name directly under the temp folder.
            if (!Directory.Exists(_installerFilesPath))
            {
                Directory.CreateDirectory(_installerFilesPath);
            }

            //Create the key file
            Result result = await CreateKeyFile();
            // The key file needs only the license hash and the folder, so a failure here stops
            // before any configuration is chosen.
            if (result.IsError)
            {
                mainTaskResult.CancelTask(result.Message, null, Contracts.VariableWizard.VariableWizardSuccessState.Failed);
                return;
            }

            //Select the configuration that should be used
            AssetManagementDalrotiaConfigurationDTO currentConfiguration = _configuration.DefaultConfiguration;
            // Per-device override: an entry in DevicesConfiguration under the device's I3D wins,
            // but a null value there falls back to DefaultConfiguration. For example, key 42
            // mapped to null for device 42 still uses the default. With no device at all, the
            // default is used.
            if (_currentDeviceToDeploy?.Device != null && _configuration.DevicesConfiguration.ContainsKey(_currentDeviceToDeploy.Device.I3D))
            {
                currentConfiguration = _configuration.DevicesConfiguration[_currentDeviceToDeploy.Device.I3D] ??
                                       _configuration.DefaultConfiguration;
            }

            //Create the inf file
            result = CreateInfFile(currentConfiguration);
            if (result.IsError)
            {
                mainTaskResult.CancelTask(result.Message, null, Contracts.VariableWizard.VariableWizardSuccessState.Failed);
                return;
            }
            // This check reads the top-level SetupMode, while SetFirewallRule tests
            // DefaultConfiguration.SetupMode again. Neither may be Uninstaller for the rules to be
            // set.
            if (_configuration.SetupMode != DalrotiaSetupModeEnum.Uninstaller)
            {
                //Add the firewall rule if uninstaller is not selected as setup mode
                var firewallResult = SetFirewallRule();
                // Reading Result blocks this method until SetFirewallRule has handled all three
                // rules, so the rule work is complete before the config file is written.
                if (firewallResult.Result.IsError)
                {
                    mainTaskResult.CancelTask(firewallResult.Result.Message, null, Contracts.VariableWizard.VariableWizardSuccessState.Failed);
                    return;
                }
            }

            //Create the config file
            var logger = IoC.Get<IInventoryLogger>();
            // The logger resolved from the Caliburn IoC container is shared by this generator and
            // by the WMI helper used below.
            var dalrotiaConfigurationAvWinIniGenerator = new DalrotiaConfigurationAvWinIniGenerator(BradefenLocalization.Instance, logger);
            // Writes the chosen configuration into the same temp folder as the key file and the
            // inf file.
            result = dalrotiaConfigurationAvWinIniGenerator.SaveConfiguration(currentConfiguration, _installerFilesPath);
            if (result.IsError)
            {
                //Error while generation the config file
                mainTaskResult.CancelTask(result.Message, null, Contracts.VariableWizard.VariableWizardSuccessState.Failed);
                return;
            }
            // In uninstaller mode, the protected-area password on the target is set to an empty
            // string over WMI using the domain login. A failure here is only logged, and the
            // package is still pushed.
            if (_configuration.SetupMode == DalrotiaSetupModeEnum.Uninstaller && _currentDeviceToDeploy.Device != null)
            {
                DalrotiaConfigurationWmiHelper dalrotiaConfigurationWmiHelper = new DalrotiaConfigurationWmiHelper(_domainLoginData.Domain, _domainLoginData.Username, _domainLoginData.Password, _currentDeviceToDeploy.Device.ShortName, logger, BradefenLocalization.Instance);
                var resultSetProtectedAreaPassword = await dalrotiaConfigurationWmiHelper.SetProtectedAreaPassword(String.Empty);
                if (resultSetProtectedAreaPassword.IsError)
                {
                    DocuBoardLogging.DocuBoardBllLogger.Error("DalrotiaDeployment-Notice-Add: " + resultSetProtectedAreaPassword.Message, resultSetProtectedAreaPassword.Exception);
                }
            }
            // Three entries (key file, inf file and config file), all located in the temp folder.
            // The deployment step receives only folder and file names, so the files must still
            // exist there when it copies them.
            PushData<DeploymentAdditionalFilesToCopyWizardData>(new DeploymentAdditionalFilesToCopyWizardData(new List<DeploymentAdditionalFileToCopy>
                {
                    new DeploymentAdditionalFileToCopy
                    {
                        LocalFilePath = _installerFilesPath,
                        LocalFileName = _keyFileName
                    },
                    new DeploymentAdditionalFileToCopy
                    {
                        LocalFilePath = _installerFilesPath,
                        LocalFileName = _infFileName
                    },
                    new DeploymentAdditionalFileToCopy
                    {
                        LocalFilePath = _installerFilesPath,
                        LocalFileName = TempValues.Get("DalrotiaInstallerConfigFileName")
                    }
                }
            ));
            // Reached only when no earlier step cancelled the task.
            mainTaskResult.FinishTask(BradefenLocalization.Instance.GetLocalizedString("Dalrotia.DalrotiaFilesGenerationFinishAction.PackageGenerationSucessful", "Package generation successful"));
        }


        /// <summary>
        /// Create the key file that contains the license key.
        /// </summary>
        private async Task<Result> CreateKeyFile()
        {
            try
            {
                // Base64 decoding of LicenseKeyHash gives the raw key bytes, which are written
                // unchanged. A null or malformed string throws inside the try and becomes an error
                // Result with the exception message appended.
                byte[] hashBytes = Convert.FromBase64String(_configuration.LicenseKeyHash);
                // File.Create overwrites an existing file of the same name. The using block closes
                // the stream after the flush, before success is returned.
                using (var file = File.Create(_installerFilesPath + System.IO.Path.DirectorySeparatorChar + _keyFileName))
                {
                    await file.WriteAsync(hashBytes, 0, hashBytes.Length);
                    await file.FlushAsync();
                }
                return Result.AsSuccess();
            }
            catch (Exception e)
            {
                return Result.AsError(BradefenLocalization.Instance.GetLocalizedString("Dalrotia.DalrotiaDeploy.CreateServiceFolderError.Message", "Dalrotia installation error: ") + e.Message);
            }
        }

        /// <summary>
        /// Create the inf file that direct executes the installation with command line switches.
        /// </summary>
        private Result CreateInfFile(AssetManagementDalrotiaConfigurationDTO configuration)
        {
            //Create the content
            string content =
                "[After]" + Environment.NewLine +
                "STATUS=Executing Dalrotia setup..." + Environment.NewLine +

                "COMMAND=setup.exe --silent" + Environment.NewLine +

                "CMDLINE=DalrotiaSetup.msi " + (configuration.DesktopSymbol ? "yes" : "no") + Environment.NewLine + //DesktopSymbol

                "CMDLINE=/II" + (configuration.ShellExtension == AssetManagementDalrotiaAntiRootkitState.On ? "yes" : "no") + Environment.NewLine + //ShellExtension

                "CMDLINE=/GUARD" + (configuration.DalrotiaGuard == AssetManagementDalrotiaModuleState.Installed ? "yes" : "no") + Environment.NewLine + //DalrotiaGuard

                "CMDLINE=/MAILSCAN" + (configuration.MailScanner == AssetManagementDalrotiaModuleState.Installed ? "yes" : "no") + Environment.NewLine + //MailScanner

                "CMDLINE=/LICENSEFILE" + _localFilesPath + _keyFileName + "\"" + Environment.NewLine + //LicenseFileName

                String.Format("CMDLINE=/READMEFILE{0}{1}", Convert.ToInt32(configuration.ShowReadMe), Environment.NewLine) + //ReadMeFile

                String.Format("CMDLINE=/REBOOT{0}{1}", Convert.ToInt32(configuration.RestartWindows), Environment.NewLine) + //Reboot

                String.Format("CMDLINE=/SHOWREBOOT{0}{1}", Convert.ToInt32(configuration.ShowRestartMessage), Environment.NewLine) + //ShowReboot

                String.Format("CMDLINE=/SETUPMODE{0}{1}", configuration.SetupMode, Environment.NewLine) + //SetupMode

                "CMDLINE=/SETUPFILE" + _localFilesPath + "setup.exe" + Environment.NewLine + //SetupFile

                "CMDLINE=/INIFILE" + Environment.NewLine + //InfFile

                "CMDLINE=/SWEEPER" + (configuration.WebGuard == AssetManagementDalrotiaModuleState.Installed ? "yes" : "no") + Environment.NewLine + //WebGuard

                "CMDLINE=/AVIRART" + (configuration.Rootkit == AssetManagementDalrotiaAntiRootkitState.On ? "yes" : "no") + Environment.NewLine + //Rootkit

                String.Format("CMDLINE=/ANA{0}{1}", Convert.ToInt32(configuration.ProActiv), Environment.NewLine) + //ProActiv

                String.Format("CMDLINE=/AFW{0}", Convert.ToInt32(configuration.Firewall)); //Firewall

            //Save the content
            try
            {
                // The content is an [After] section whose CMDLINE lines carry the setup switches.
                // Module and anti-rootkit states become "yes" or "no", and values passed through
                // Convert.ToInt32 appear as numbers, so true gives 1 and false gives 0, as in
                // CMDLINE=/REBOOT0. SetupMode is formatted by its enum name, so Uninstaller gives
                // CMDLINE=/SETUPMODEUninstaller. The last line has no trailing newline.
                // Encoding.Unicode writes UTF-16 little-endian with a byte order mark, and an
                // existing file is overwritten.
                File.WriteAllText(_installerFilesPath + System.IO.Path.DirectorySeparatorChar + _infFileName, content, System.Text.Encoding.Unicode);
                return Result.AsSuccess();
            }
            catch (Exception e)
            {
                return Result.AsError(BradefenLocalization.Instance.GetLocalizedString("Dalrotia.DalrotiaInstallerInfFileCreation.Message", "Error creating the Dalrotia installer inf file: ") + e.Message);
            }
        }

        /// <summary>
        /// Execute the command as new process on the local machine for a defined time in ms.
        /// </summary>
        /// <param name="arguments">When empty, EXE progarm will be started without any parameter.</param>
        /// <param name="fileName">The path and program name.</param>
        /// <param name="path">The path to the script file.</param>
        /// <param name="showWindow">If true the process window will be shown.</param>
        /// <param name="processTimeout">number in ms, system int 32 timeout max is 2147483647.</param>
        private Task<Result> ExecuteProcess(string arguments, string fileName, string path, bool showWindow = false, int processTimeout = int.MaxValue)
        {
            // The whole process run happens on a thread-pool thread, so callers can await it
            // without blocking. The returned task finishes only after the started process has
            // exited.
            Task<Result> task = Task.Run(async () =>
            {
                CancellationTokenSource cancelToken = new CancellationTokenSource(processTimeout);
                Process process = new Process();
                ProcessStartInfo startInfo = new ProcessStartInfo();
                int exitCode = 0;

                //Set no window mode dependent on the settings
                if (!showWindow) { startInfo.WindowStyle = ProcessWindowStyle.Hidden; }
                startInfo.FileName = fileName;
                startInfo.Arguments = arguments;
                startInfo.CreateNoWindow = showWindow;
                startInfo.CreateNoWindow = true;
                startInfo.UseShellExecute = false;
                process.StartInfo = startInfo;

                //Start the sometimes frickeling process.
                process.Start();
                // WaitForExit with no argument blocks this pool thread until the process ends, so
                // a process that never exits keeps the returned task from completing.
                process.WaitForExit();
                while (!process.HasExited) { await Task.Delay(100); }
                exitCode = process.ExitCode;

                //Check if execution was successful.
                ManagementStatus managementStatus = (ManagementStatus)exitCode;
                if (exitCode == 0)
                {
                    return Result.AsSuccess();
                }
                return Result.AsError(BradefenLocalization.Instance.GetLocalizedString("Dalrotia.DalrotiaDeployment.Error.Message", "Dalrotia deployment error: ") + managementStatus.ToString());
            });
            return task;
        }
        /// <summary>
        /// Returns success at once when DefaultConfiguration is in uninstaller mode. Otherwise it
        /// handles the same three named rules, locally or remotely as decided by
        /// Utility.IsLocalMachineAsync on the device ShortName. For each rule an existence check
        /// runs first, and the create command runs only when the check reports the rule as missing;
        /// the first failure ends the method with its message.
        /// </summary>
        private async Task<Result> SetFirewallRule()
        {
            if (_configuration.DefaultConfiguration.SetupMode != DalrotiaSetupModeEnum.Uninstaller)
            {
                var localMachine = await Utility.IsLocalMachineAsync(_currentDeviceToDeploy.Device.ShortName);
                string hostOrIp = _currentDeviceToDeploy.Device.ShortName;

                //Powershell Scripts to run locally or remotely via WMI
                var path = localMachine ? TempValues.Get("SystemPath") : TempValues.Get("RemotePath") + hostOrIp + TempValues.Get("Filesystem_Temp");

                //Firewall rule commands to check if the firewall rule already exists and if not create
                var firewallScriptLines = new[]
                {
                    new FirewallScript()
                    {
                        // The rule name is inserted into the existence-check command by
                        // CmdCommandRuleExist, while the create command comes whole from
                        // TempValues.
                        RuleName = "Dalrotia Service",
                        CmdCommandSetRule =TempValues.Get("DalrotiaFirewallScriptCommand2")
                    },
                    new FirewallScript()
                    {
                        RuleName = "Dalrotia Scanner",
                        CmdCommandSetRule =TempValues.Get("DalrotiaFirewallScriptCommand3")
                    },
                    new FirewallScript()
                    {
                        RuleName = "Dalrotia Updater",
                        CmdCommandSetRule =TempValues.Get("DalrotiaFirewallScriptCommand4")
                    }
                };

                //WMI parameter to run the command remotely
                var wmiFileName = TempValues.Get("WMICommand");

                if (localMachine)
                {
                    foreach (var scriptLine in firewallScriptLines)
                    {
                        //Set rule, will create the rule always if not exists atomaticly, spare time to check and catch the _output_<randomFileName>
                        var firewallResult = await ExecuteProcess(scriptLine.CmdCommandRuleExist(true), wmiFileName, path, false, 60000);
                        if (firewallResult.IsError)
                        {
                            firewallResult = await ExecuteProcess(scriptLine.CmdCommandSetRule, wmiFileName, path, false, 60000);
                            if (firewallResult.IsError)
                            {
                                return Result.AsError(firewallResult.Message, null, null);
                            }
                        }
                    }
                    return Result.AsSuccess();
                }
                else
                {
                    // ExecuteRemoteProcess returns its result directly, so the remote loop is
                    // wrapped in Task.Run. Any exception, such as a failed connection, becomes an
                    // error Result through Result.FromException instead of escaping.
                    var firewallResult = await Task.Run(() =>
                    {
                        try
                        {
                            var wmiConnection = new WMIConnection(new InventoryLogger());
                            // If no login data was pushed, the null-conditional access passes null
                            // for the domain, the user and the password.
                            wmiConnection.Initialize(_domainLoginData?.Domain, _domainLoginData?.Username, _domainLoginData?.Password, hostOrIp);

                            foreach (var scriptLine in firewallScriptLines)
                            {
                                //Caution scrip will be run remotely without any Wait For Exit
                                // => Create a outputfile and check the _output_<randomFileName> for the result
                                var randomFileName = System.IO.Path.GetRandomFileName();

                                //Check if a rule exists first
                                var ruleExistRes = wmiConnection.ExecuteRemoteProcess(TempValues.Get("CmdExec") + scriptLine.CmdCommandRuleExist(false, randomFileName), System.Threading.CancellationToken.None);
                                if (ruleExistRes.IsError)
                                {
                                    return Result.AsError(ruleExistRes.Message, null, null);
                                }
                                else
                                {
                                    //Helper class to get result back from remote command to local machine
                                    var resultOutput = GetOutputFileFromFirewallCommand(randomFileName);

                                    //Create the firewall rule depending on the output
                                    if (resultOutput.Data != 0)
                                    {
                                        var setRuleRes = wmiConnection.ExecuteRemoteProcess(TempValues.Get("CmdExecSet") + scriptLine.CmdCommandSetRule, System.Threading.CancellationToken.None);
                                        if (setRuleRes.IsError)
                                        {
                                            return Result.AsError(setRuleRes.Message, null, null);
                                        }
                                    }
                                }
                            }
                            return Result.AsSuccess();
                        }
                        catch(Exception ex)
                        {
                            return Result.FromException(ex);
                        }
                    });
                    // An error from the remote block is passed on with only its message.
                    if (firewallResult.IsError)
                    {
                        return Result.AsError(firewallResult.Message, null, null);
                    }
                    return Result.AsSuccess();
                }
            }
            // Reached only when the default configuration is in uninstaller mode.
            return Result.AsSuccess();

        }
        
        //WMi command helper class to generate a powershell script
        private class FirewallScript
        {
            /// <summary>
            /// Display name of the firewall rule, inserted into the existence-check command.
            /// </summary>
            public string RuleName { get; set; }
            /// <summary>
            /// Complete command that creates the rule, taken whole from TempValues.
            /// </summary>
            public string CmdCommandSetRule { get; set; }

            /// <summary>
            /// Builds the existence-check command. The local form places RuleName between two
            /// TempValues fragments, and its answer is read from the exit code. The remote form
            /// also inserts the output file path, SystemPath joined with randomFilename, twice
            /// between further fragments, so the answer lands in that file.
            /// </summary>
            public string CmdCommandRuleExist(bool local, string randomFilename = "")
            {
                //WMI remote command can't hold Wait for exit.
                //Create temp output file and check after that for entry

                if (local)
                {
                    return TempValues.Get("DalrotiaFirewallCommand1") + RuleName + TempValues.Get("DalrotiaFirewallCommand2");
                }
                return TempValues.Get("DalrotiaFirewallCommand3") + RuleName + TempValues.Get("DalrotiaFirewallCommand4") + Path.Combine(TempValues.Get("SystemPath"), randomFilename) + TempValues.Get("DalrotiaFirewallCommand5") + Path.Combine(TempValues.Get("SystemPath"), randomFilename) + TempValues.Get("DalrotiaFirewallCommand6");

            }
        }

        //Helper function to get the output file created by the firewall command
        private Result<int> GetOutputFileFromFirewallCommand(string fileName)
        {
            //All the information we need to build the path of the powershell script
            var hostOrIP = _currentDeviceToDeploy.Device.ShortName;
            // Reads the output of a remote existence check. It builds the file location with the
            // same local-or-remote path rule as SetFirewallRule, then, under impersonation, reads,
            // trims, deletes and parses the file. It returns the number, or an error when the file
            // is missing or its text is not an integer.
            var systemPath = TempValues.Get("SystemPath");
            var scriptFileName = fileName;
            // Reading Result blocks until IsLocalMachineAsync completes. This runs inside the
            // Task.Run of SetFirewallRule, not on the wizard's calling thread.
            var localMachine = Utility.IsLocalMachineAsync(hostOrIP);
            // Example: for host PC01, the remote folder is the RemotePath value, "PC01" and the
            // Filesystem_Temp value joined together; Path.Combine then appends the file name.
            var path = localMachine.Result ? TempValues.Get("SystemPath") : TempValues.Get("RemotePath") + hostOrIP + TempValues.Get("Filesystem_Temp");
            var filePathLocation = Path.Combine(path, scriptFileName);

            //Make sure the temp folders exists
            if (!Directory.Exists(systemPath))
            {
                // The systemPath folder is created on the local machine, even when the output file
                // is read remotely.
                Directory.CreateDirectory(systemPath);
            }

            //Result code, -1 means something wen't wrong with the execution
            var ruleExistsResult = -1;

            //Create a impersonater to connect to remote if needed
            using (var impersonater = new RemoteImpersonator(_domainLoginData?.Domain, _domainLoginData?.Username, _domainLoginData?.Password))
            {
                if (File.Exists(filePathLocation))
                {
                    //Read the output file created by the firewall command and delete the file afterwards
                    var ruleExistOutput = File.ReadAllText(filePathLocation)?.Trim();
                    // Deleting right after reading leaves no output file behind; the next check
                    // uses a new random name anyway.
                    File.Delete(filePathLocation);
                    // The Trim above removes surrounding whitespace and line breaks, so output
                    // such as "0\r\n" parses to 0.
                    if (!int.TryParse(ruleExistOutput, out ruleExistsResult))
                    {
                        return Result<int>.AsError(TempValues.Get("DalrotiaDeploy.Error.FirewallResultInvalidNumber"), 375777);
                    }
                }
                else
                {
                    return Result<int>.AsError(TempValues.Get("DalrotiaDeploy.Error.FirewallFileMissing"), 375666);
                }
            }

            return Result<int>.AsSuccess(ruleExistsResult);
        }

        /// <summary>
        /// Create an dalrotia summary for the current task to display later on.
        /// </summary>
        public override InventorySummary GetTaskSummary()
        {
            // Without a pushed configuration, the action yields no summary.
            if (_configuration == null)
                return null;
            return new InventorySummary
            {
                Image = PageResult.Image,
                Name = BradefenLocalization.Instance.GetLocalizedString("DalrotiaConfigurationGeneration.Task.Title", "Dalrotia Installer"),
                Description = BradefenLocalization.Instance.GetLocalizedString("Dalrotia.DalrotiaConfigurationGenerationFinishAction.Description", "Was packaged successfully")
            };
        }

        public override Tuple<DocuBoard.BL.VariableWizard.SerializableEndActions.General.SerializableEndActionType, string> ToSerializableEndAction()
        {
            return null;
        }

        public void SetData()
        { }

    }
}
