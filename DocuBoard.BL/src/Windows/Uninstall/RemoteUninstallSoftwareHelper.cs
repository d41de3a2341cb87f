/*
 * Uninstalls software on a local or remote Windows machine in three steps. RemoteUninstall first
 * writes the uninstall command into a PowerShell script file. It then runs that script, locally or
 * through WMI, with a 20 minute limit, and reads back the output file the script leaves. Last, it
 * queries the installed applications to confirm the software is gone. Remote file access goes
 * through the host's Admin$ share, impersonating the constructor's credentials. _isLocalMachine is
 * set by RemoteUninstall and read by every later step and by Dispose, which deletes the script
 * files that were written.
 */
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.BL.InventoryServices;
using DocuBoard.BL.SNMP;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Utilities;
using DocuBoard.Inventory.Common;
using DocuBoard.Inventory.Interfaces;
using DocuBoard.Logging;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace DocuBoard.BL.Windows.Uninstall
{
	public class RemoteUninstallSoftwareHelper : IDisposable
	{
		private const string SkriptName = "Uninstall.ps1";

		private const string SkriptOutput = "Uninstall.xml";

		private const string RemoteClientPath = "ProgramData\\Example Corp\\Inventory";

		private readonly string _domain;

		private readonly string _username;

		private readonly string _password;

		/// <summary>
		/// Records every script file written by CopySkriptToRemotePath, so that Dispose can delete
		/// it.
		/// </summary>
		private readonly List<string> _remoteClientFilesToRemove = new List<string>();

		/// <summary>
		/// Set at the start of each RemoteUninstall. The path and impersonation choices in the
		/// other methods depend on it, so those choices are only correct after that call.
		/// </summary>
		private bool _isLocalMachine;

		private readonly List<string> _localFoldersToRemove = new List<string>();

		public RemoteUninstallSoftwareHelper(string domain, string username, string password)
		{
			_domain = domain;
			_username = username;
			_password = password;
		}

		/// <summary>
		/// A failed copy returns at once. Otherwise validation runs even when execution failed, and
		/// a validation error replaces the execution result. If execution reports failure but the
		/// software is gone, the execution error comes back. If execution succeeds but the software
		/// remains, "Software is still installed" comes back.
		/// </summary>
		public async Task<Result> RemoteUninstall(AssetManagementDeviceDTO device, string uninstallString, CancellationToken token = default(CancellationToken), IProgress<string> progressState = null)
		{
			string hostOrIp = device.ShortName;
			progressState = (progressState ?? new Progress<string>());
			_isLocalMachine = Utility.IsLocalMachine(hostOrIp);
			progressState.Report("copying script");
			Result copyResult = await CopySkriptToRemotePath(hostOrIp, uninstallString);
			if (copyResult.IsError)
			{
				return copyResult;
			}
			Result executeResult = await ExecuteInstallScript(hostOrIp, token, 20);
			Result validationResult = await ValidateUninstallation(device, uninstallString);
			if (validationResult.IsError)
			{
				return validationResult;
			}
			return executeResult;
		}

		private async Task<Result> CopySkriptToRemotePath(string hostOrIp, string uninstallString)
		{
			string host = _isLocalMachine ? string.Empty : ("\\\\" + hostOrIp);
			// Local runs write under C:, and remote runs write under the host's Admin$ share.
			string baseFolder = (host.Length != 0) ? (host + "\\Admin$") : "C:";
			string targetFolder = baseFolder + "\\ProgramData\\Example Corp\\Inventory";
			// Example: 'setup.exe -remove %%u' is written to the script as 'setup.exe -remove
			// %USERNAME% /G'.
			uninstallString = uninstallString.Replace("%%u", "%USERNAME%");
			uninstallString = uninstallString.Replace("%%U", "%USERNAME%");
			uninstallString = uninstallString.Replace("%%P", "%PROGRAMFILES%");
			// Impersonation is only set up for remote hosts. A null resource in a using statement
			// is allowed and is skipped on disposal.
			using ((!_isLocalMachine) ? new RemoteImpersonator(_domain, _username, _password) : null)
			{
				// A missing base folder means the share or drive cannot be reached, so this is
				// reported before anything is created.
				if (!Directory.Exists(baseFolder))
				{
					return Result.AsError("Unable to find directory " + baseFolder);
				}
				if (!Directory.Exists(targetFolder))
				{
					Directory.CreateDirectory(targetFolder);
				}
				try
				{
					// FileMode.Create overwrites a script left from an earlier run.
					using (FileStream fileStream = new FileStream(Path.Combine(targetFolder, "Uninstall.ps1"), FileMode.Create))
					{
						byte[] bytes = Encoding.UTF8.GetBytes(uninstallString + " /G");
						await fileStream.WriteAsync(bytes, 0, bytes.Length);
						fileStream.Close();
					}
					_remoteClientFilesToRemove.Add(Path.Combine(targetFolder, "Uninstall.ps1"));
				}
				catch (Exception ex)
				{
					return Result.AsError("Unable to access directory " + targetFolder + " cause: " + ex.Message);
				}
			}
			return Result.AsSuccess();
		}

		private async Task<Result> ExecuteInstallScript(string hostOrIp, CancellationToken token, int executeTimeoutInMinutes)
		{
			string host = _isLocalMachine ? string.Empty : ("\\\\" + hostOrIp);
			string folderName = "ProgramData\\Example Corp\\Inventory";
			string processOutputFileName = "Uninstall.xml";
			try
			{
				WMIConnection wmi = new WMIConnection(new InventoryLogger());
				wmi.Initialize(_domain, _username, _password, hostOrIp);
				// Set-Content writes the script's output as one line and its exit code on the next
				// line to Uninstall.xml, which GetProcessOutput later reads and deletes.
				string installscript = "powershell.exe -Command \"cd C:\\" + folderName + "; $m = (& 'C:\\" + folderName + "\\Uninstall.ps1' | Out-String).Trim() -replace '\\r?\\n', ' '; Set-Content -Path 'C:\\" + folderName + "\\" + processOutputFileName + "' -Value $m, ([int]$LASTEXITCODE)\"";
				Result executeResult;
				if (_isLocalMachine)
				{
					// The timeout is passed in milliseconds, so 20 minutes becomes 20 * 60 * 1000
					// = 1,200,000.
					executeResult = await Task.Run<Result>(() => ExecuteLocalProcess(installscript, token, false, executeTimeoutInMinutes * 60 * 1000));
				}
				else
				{
					executeResult = await Task.Run<Result>(() => wmi.ExecuteRemoteProcess(installscript, token, false, executeTimeoutInMinutes * 60 * 1000, 10, true));
				}
				if (executeResult.IsError)
				{
					return Result.AsError("Execution failed with following error: " + executeResult.Message);
				}
				Tuple<int?, string> tOutput = await GetProcessOutput(hostOrIp, "ProgramData\\Example Corp\\Inventory", processOutputFileName);
				// Only exit code 0 counts as success. A missing output file gives a null code, and
				// the message then reads "Execution exited with error code : Timeout while
				// generating logfile".
				if (tOutput.Item1 == 0)
				{
					return Result.AsSuccess();
				}
				return Result.AsError($"Execution exited with error code {tOutput.Item1}: " + tOutput.Item2);
			}
			catch (Exception ex)
			{
				Logging.DocuBoardLogging.DocuBoardBllLogger.Error(ex.Message, ex);
				return Result.AsError("Processstart failed with error: " + ex.Message);
			}
		}

		private async Task<Result> ValidateUninstallation(AssetManagementDeviceDTO device, string uninstallString)
		{
			// The installed software list is queried through a separate WMI connection with the
			// same credentials.
			Result<global::Bradefen.Data.WebServices.Monitoring.AssetManagementApplicationDTO[]> InstalledSoftwareResult = await Task.Run<Result<global::Bradefen.Data.WebServices.Monitoring.AssetManagementApplicationDTO[]>>(() => new AsyncWmiConnection(_domain, _username, _password, device.ShortName).GetInstalledSoftware());
			if (InstalledSoftwareResult.IsError)
			{
				return Result.AsError("Error getting remote software: " + InstalledSoftwareResult.Message);
			}
			// Compares exactly with the uninstall string as passed in, before placeholder
			// rewriting.
			if (InstalledSoftwareResult.Data.Any((global::Bradefen.Data.WebServices.Monitoring.AssetManagementApplicationDTO x) => x.UninstallString == uninstallString))
			{
				return Result.AsError("Software is still installed");
			}
			return Result.AsSuccess();
		}

		/// <summary>
		/// The first space-separated word is the program and the rest are its arguments. For
		/// example, 'powershell.exe -Command ...' starts powershell.exe with '-Command ...'. The
		/// process is polled every 5 seconds until it can no longer be found, the caller cancels,
		/// or processTimeout milliseconds pass.
		/// </summary>
		private Result ExecuteLocalProcess(string arguments, CancellationToken token, bool showWindow = false, int processTimeout = int.MaxValue)
		{
			CancellationTokenSource processCancellationToken = new CancellationTokenSource(processTimeout);
			Process process = new Process();
			bool finished = false;
			string fileName = arguments.Split(new char[1]
			{
				' '
			}).FirstOrDefault() ?? "";
			process.StartInfo.FileName = fileName;
			process.StartInfo.Arguments = arguments.Substring(process.StartInfo.FileName.Length + 1);
			process.StartInfo.UseShellExecute = true;
			if (!showWindow)
			{
				process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
			}
			process.StartInfo.CreateNoWindow = !showWindow;
			process.Exited += delegate
			{
				finished = true;
			};
			process.Start();
			try
			{
				while (true)
				{
					try
					{
						// Throws once the process has ended, which marks the run as finished.
						Process.GetProcessById(process.Id);
					}
					catch
					{
						finished = true;
					}
					if (token.IsCancellationRequested || processCancellationToken.IsCancellationRequested)
					{
						try
						{
							process.Kill();
						}
						catch
						{
						}
						// A timeout breaks out to the "took too long" error below, while a caller
						// cancellation returns at once.
						if (processCancellationToken.IsCancellationRequested)
						{
							break;
						}
						return Result.AsError("Cancelled by User");
					}
					if (finished)
					{
						return Result.AsSuccess();
					}
					Task.Delay(5000).Wait();
				}
				return Result.AsError("Process took too long, stopping it...");
			}
			catch (Exception ex)
			{
				Logging.DocuBoardLogging.DocuBoardBllLogger.Error(ex.Message, ex);
				return Result.FromException(ex);
			}
		}

		private async Task<Tuple<int?, string>> GetProcessOutput(string hostOrIp, string folderName, string filename)
		{
			string host = _isLocalMachine ? string.Empty : ("\\\\" + hostOrIp);
			string baseFolder = (host.Length == 0) ? "C:" : (host + "\\Admin$");
			string targetFile = baseFolder + "\\" + Path.Combine(folderName, filename);
			using ((!_isLocalMachine) ? new RemoteImpersonator(_domain, _username, _password) : null)
			{
				// Waits 5 seconds on each of three passes while the file is missing, so at most 15
				// seconds.
				for (int i = 0; i < 3; i++)
				{
					if (!File.Exists(targetFile))
					{
						await Task.Delay(5000);
					}
				}
				if (!File.Exists(targetFile))
				{
					return new Tuple<int?, string>(null, "Timeout while generating logfile");
				}
				string output = File.ReadAllText(targetFile)?.TrimEnd();
				File.Delete(targetFile);
				// The script writes the message on the first line and the exit code on the second.
				// For example, "Done" and "0" give exit code 0 with message "Done".
				string[] lines = output.Split(new string[1]
				{
					"\r\n"
				}, StringSplitOptions.None);
				int exitCode = Convert.ToInt32(lines[1]);
				string message = lines[0];
				return new Tuple<int?, string>(exitCode, message);
			}
		}

		private string GetTempFolderPath()
		{
			// Picks a new GUID-named folder under the temp path until it finds one that does not
			// exist, then creates it.
			string tempFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			while (Directory.Exists(tempFolder))
			{
				tempFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			}
			Directory.CreateDirectory(tempFolder);
			return tempFolder;
		}

		/// <summary>
		/// Each folder and file is deleted separately, and failures are only logged as warnings, so
		/// one item that cannot be removed does not stop the rest.
		/// </summary>
		public void Dispose()
		{
			foreach (string localFoldersToRemove in _localFoldersToRemove)
			{
				try
				{
					Directory.Delete(localFoldersToRemove, recursive: true);
				}
				catch (Exception logException)
				{
					DocuBoardLogging.DocuBoardBllLogger.Warn("Unable to remove temporary directory " + localFoldersToRemove, logException);
				}
			}
			foreach (string item in _remoteClientFilesToRemove)
			{
				try
				{
					using ((!_isLocalMachine) ? new RemoteImpersonator(_domain, _username, _password) : null)
					{
						File.Delete(item);
					}
				}
				catch (Exception exception)
				{
					DocuBoardLogging.DocuBoardBllLogger.Warn("Unable to remove installation files " + item, exception);
				}
			}
		}
	}
}
