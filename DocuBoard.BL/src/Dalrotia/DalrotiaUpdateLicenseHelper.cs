/*
 * Installs a Dalrotia license on a local or remote Windows host by writing the license file there
 * and running the product's update.exe against it. The constructor derives the share and temp
 * paths once. UpdateLicense then checks the installation folder, writes the decoded license into
 * the temp folder, and runs the updater either as a local process or through WMI. Each step
 * returns a Result, and the first error stops the chain. After the run, the exit code is read from
 * a processOutput file in the same temp folder. Remote file access is wrapped in a
 * RemoteImpersonator built from the stored credentials, and Dispose deletes the license file
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Services;
using DocuBoard.BL.InventoryServices;
using DocuBoard.BL.Localization;
using Helper = DocuBoard.Common.Helper;
using DocuBoard.Common.Utilities;
using DocuBoard.Inventory.Common;
using DocuBoard.Logging;

namespace DocuBoard.BL.Dalrotia;

/// <summary>
/// Dispose removes the license file recorded during UpdateLicense, so an instance should be
/// disposed only after UpdateLicense has finished.
/// </summary>
public class DalrotiaUpdateLicenseHelper : IDisposable
{
	private readonly string _hostOrIp;

	private readonly string _domain;

	private readonly string _username;

	private readonly string _password;

	/// <summary>
	/// Base64 text of the license. CopyLicenseToRemotePath decodes it and writes the bytes as the
	/// hbedv.key file.
	/// </summary>
	private readonly string _dalrotiaLicenseHash;

	private readonly string _dalrotiaInstallationPath;

	private readonly bool _isLocalMachine;

	private const string ProcessOutputFileName = "processOutput";

	private readonly string _administrativeShare;

	private readonly string _remoteTempPath;

	private readonly string _remoteLocalTempPath;

	private readonly string _licenseFileName = "hbedv.key";

	/// <summary>
	/// An entry is added only after a successful write. Dispose tries to delete each entry.
	/// </summary>
	private readonly List<string> _remoteClientFilesToRemove = new List<string>();

	public DalrotiaUpdateLicenseHelper(string hostOrIp, string domain, string username, string password, string dalrotiaLicenseHash, string dalrotiaInstallationPath)
	{
		_hostOrIp = hostOrIp;
		_domain = domain;
		_username = username;
		_password = password;
		_dalrotiaLicenseHash = dalrotiaLicenseHash;
		_dalrotiaInstallationPath = dalrotiaInstallationPath;
		if (string.IsNullOrWhiteSpace(_dalrotiaInstallationPath))
		{
			_dalrotiaInstallationPath = "\\Program Files (x86)\\Dalrotia\\AntiVir PersonalEdition Classic";
		}
		_isLocalMachine = Utility.IsLocalMachine(hostOrIp);
		// A remote host's C drive is reached through its administrative share, so host pc1 gives
		// \\pc1\c$. Locally the root of the current drive is used instead.
		_administrativeShare = (_isLocalMachine ? "\\" : ("\\\\" + _hostOrIp + "\\c$"));
		_remoteTempPath = _administrativeShare + "\\Temp\\DocuBoard";
		// _remoteTempPath is how this process reaches the temp folder. _remoteLocalTempPath is how
		// the target names the same folder in the update command. For pc1 these are
		// \\pc1\c$\Temp\DocuBoard and C:\Temp\DocuBoard.
		_remoteLocalTempPath = "C:\\Temp\\DocuBoard";
	}

	public async Task<Common.Helper.Result> UpdateLicense(CancellationToken token)
	{
		// Cancellation is checked before any work and again between the copy and the script, not
		// during the copy itself.
		if (token.IsCancellationRequested)
		{
			return Common.Helper.Result.AsError(BradefenLocalization.Instance.GetLocalizedString("avast_updateLicence_error_notInterrupt", "The software license update has been canceled"));
		}
		Common.Helper.Result result = CheckDalrotiaPathExists();
		if (result.IsError)
		{
			return result;
		}
		Common.Helper.Result result2 = await CopyLicenseToRemotePath();
		if (result2.IsError)
		{
			return result2;
		}
		if (token.IsCancellationRequested)
		{
			return Common.Helper.Result.AsError(BradefenLocalization.Instance.GetLocalizedString("avast_updateLicence_error_notInterrupt", "The software license update has been canceled"));
		}
		// The updater gets 2 minutes, which ExecuteUpdateScript turns into 2 * 60 * 1000 = 120000
		// ms.
		return await ExecuteUpdateScript(token, 2);
	}

	private Common.Helper.Result CheckDalrotiaPathExists()
	{
		// For a remote host the impersonator is held for the whole block. Locally the using gets
		// null and disposes nothing.
		using (_isLocalMachine ? null : new RemoteImpersonator(_domain, _username, _password))
		{
			// The leading backslash is trimmed because Path.Combine drops the first argument when
			// the second is rooted. Without the trim, the default "\Program Files (x86)\..." would
			// lose the share prefix.
			string text = Path.Combine(_administrativeShare, _dalrotiaInstallationPath.TrimStart('\\'));
			if (!Directory.Exists(text))
			{
				return Common.Helper.Result.AsError(BradefenLocalization.Instance.GetLocalizedString("avast_restartComputer_error_noInstallation", "Please make sure that Dalrotia is installed on the computer"));
			}
			return Common.Helper.Result.AsSuccess();
		}
	}

	private async Task<Common.Helper.Result> CopyLicenseToRemotePath()
	{
		using (_isLocalMachine ? null : new RemoteImpersonator(_domain, _username, _password))
		{
			if (!Directory.Exists(_administrativeShare))
			{
				return Common.Helper.Result.AsError("Required share '" + _administrativeShare + "' is not available");
			}
			if (!Directory.Exists(_remoteTempPath))
			{
				Directory.CreateDirectory(_remoteTempPath);
			}
			try
			{
				// Invalid Base64 throws FormatException here, which the catch reports as a write
				// failure.
				byte[] array = Convert.FromBase64String(_dalrotiaLicenseHash);
				// FileMode.Create overwrites a license file left in the folder by an earlier run.
				using (FileStream fileStream = new FileStream(Path.Combine(_remoteTempPath, _licenseFileName), FileMode.Create))
				{
					await fileStream.WriteAsync(array, 0, array.Length);
					await fileStream.FlushAsync();
				}
				_remoteClientFilesToRemove.Add(Path.Combine(_remoteTempPath, _licenseFileName));
			}
			catch (Exception ex)
			{
				return Common.Helper.Result.AsError("Failed to write license to '" + _remoteTempPath + "':" + ex.Message);
			}
		}
		return Common.Helper.Result.AsSuccess();
	}

	private async Task<Common.Helper.Result> ExecuteUpdateScript(CancellationToken token, int installationTimeoutInMinutes)
	{
		try
		{
			WMIConnection wmi = new WMIConnection(new InventoryLogger());
			wmi.Initialize(_domain, _username, _password, _hostOrIp);
			string text = Path.Combine(_dalrotiaInstallationPath, "update.exe");
			string text2 = Path.Combine(_remoteLocalTempPath, _licenseFileName);
			string text3 = "/KEY=\"" + text + "\" /FILE=\"" + text2 + "\"";
			string installscript = "\"" + text + "\" " + text3 + " /SILENT /TEMP=\"" + _remoteLocalTempPath + "\"";
			Common.Helper.Result result;
			if (_isLocalMachine)
			{
				// ExecuteLocalProcess blocks while it polls, so it runs on a pool thread to keep
				// this method awaitable.
				result = await Task.Run(() => ExecuteLocalProcess(installscript, token, showWindow: false, installationTimeoutInMinutes * 60 * 1000));
			}
			else
			{
				Common.Helper.Result result2 = await Task.Run(() => wmi.ExecuteRemoteProcess(installscript, token, waitForExecute: false, installationTimeoutInMinutes * 60 * 1000));
				result = result2;
			}
			Common.Helper.Result installResult = result;
			if (installResult.IsError)
			{
				// ExecuteLocalProcess returns 375444 when its own time limit ends. The code is
				// passed on so a caller can tell a timeout from other failures.
				if (installResult.ExitCode == 375444)
				{
					return Common.Helper.Result.AsError(BradefenLocalization.Instance.GetLocalizedString("operationCanceled", "The operation has been canceled") + " " + installResult?.Message, null, 375444);
				}
				return Common.Helper.Result.AsError(BradefenLocalization.Instance.GetLocalizedString("operationCanceled", "The operation has been canceled") + " " + installResult.Message);
			}
			// A successful run only means the process ended. The exit code comes from the output
			// file, and num is null when that file is missing.
			var (num, text4) = GetProcessOutput();
			DocuBoardLogging.DocuBoardBllLogger.Debug($"Exit Code: {num}, Output:{text4}");
			if (text4?.Trim() == "1603")
			{
				return Common.Helper.Result.AsError(string.Format(BradefenLocalization.Instance.GetLocalizedString("avast_restartUIService_error_SomeComponentCouldntBeInstalled", "Some components could not be installed. Please check for dependencies on your system. ({0} - {1})"), text4, num), null, 1603);
			}
			// Exit code 0 and 32 both count as success; 32 differs only in the message asking for
			// a restart.
			if (num == 0)
			{
				string message = BradefenLocalization.Instance.GetLocalizedString("success", "The operation has been completed successfully");
				return Common.Helper.Result.AsSuccess(message);
			}
			if (num == 32)
			{
				string message2 = BradefenLocalization.Instance.GetLocalizedString("avast_restartUIService_error_SaveRebootRequired", "Please save your data because system restart is required");
				return Common.Helper.Result.AsSuccess(message2);
			}
			// Any other code ends here, including a null code from a missing output file, in which
			// case the output text is the not-found message.
			return Common.Helper.Result.AsError($"Exit code: {num}, Output:{text4}");
		}
		catch (Exception ex)
		{
			DocuBoardLogging.DocuBoardBllLogger.Error(ex.Message, ex);
			return Common.Helper.Result.AsError(BradefenLocalization.Instance.GetLocalizedString("operationError", "An error occurred during the operation") + " " + ex.Message);
		}
	}

	private Tuple<int?, string> GetProcessOutput()
	{
		using (_isLocalMachine ? null : new RemoteImpersonator(_domain, _username, _password))
		{
			// The output file is deleted after reading, so a later run cannot pick up a stale
			// code.
			string path = Path.Combine(_remoteTempPath, "processOutput");
			if (!File.Exists(path))
			{
				return new Tuple<int?, string>(null, BradefenLocalization.Instance.GetLocalizedString("avast_noProcessReturnValueFile", "Return value file could not be found"));
			}
			string text = File.ReadAllText(path)?.Trim();
			File.Delete(path);
			// Empty content makes Convert.ToInt32 throw FormatException, and ExecuteUpdateScript's
			// catch turns that into an error Result.
			return new Tuple<int?, string>(Convert.ToInt32(text), "");
		}
	}

	private Common.Helper.Result ExecuteLocalProcess(string arguments, CancellationToken token, bool showWindow = false, int processTimeout = int.MaxValue)
	{
		// This source cancels itself after processTimeout milliseconds, which is how the time
		// limit is enforced.
		CancellationTokenSource cancellationTokenSource = new CancellationTokenSource(processTimeout);
		Process process = new Process();
		bool finished = false;
		// A quoted program name (a path with spaces, as the updater's) runs to its closing quote.
		string programName = arguments.StartsWith("\"") ? arguments.Substring(0, arguments.IndexOf('"', 1) + 1) : (arguments.Split(' ').FirstOrDefault() ?? "");
		process.StartInfo.FileName = programName.Trim('"');
		process.StartInfo.Arguments = arguments.Substring(programName.Length + 1);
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
			// The loop polls every 5 seconds until the process is gone, the caller cancels, or the
			// time limit passes.
			while (true)
			{
				try
				{
					// GetProcessById throws once no process with this id is running, and that is
					// what marks the process as finished.
					Process.GetProcessById(process.Id);
				}
				catch
				{
					finished = true;
				}
				// Cancellation and timeout are checked before finished, so a process that ended
				// during the last wait is still reported as canceled or timed out.
				if (token.IsCancellationRequested || cancellationTokenSource.IsCancellationRequested)
				{
					try
					{
						// Kill errors are ignored, for example when the process has already
						// exited.
						process.Kill();
					}
					catch
					{
					}
					if (cancellationTokenSource.IsCancellationRequested)
					{
						return Common.Helper.Result.AsError("Process timelimit reached", null, 375444);
					}
					return Common.Helper.Result.AsError("The operation has been canceled");
				}
				if (finished)
				{
					break;
				}
				Task.Delay(5000).Wait();
			}
			// Success carries no exit code. ExecuteUpdateScript reads that afterwards from the
			// output file.
			return Common.Helper.Result.AsSuccess();
		}
		catch (Exception ex)
		{
			DocuBoardLogging.DocuBoardBllLogger.Error(ex.Message, ex);
			return Common.Helper.Result.FromException(ex);
		}
	}

	public void Dispose()
	{
		foreach (string item in _remoteClientFilesToRemove)
		{
			try
			{
				// Each file is deleted under its own impersonation, and a failure is only logged,
				// so the remaining files are still tried and Dispose does not throw.
				using (_isLocalMachine ? null : new RemoteImpersonator(_domain, _username, _password))
				{
					File.Delete(item);
				}
			}
			catch (Exception ex)
			{
				DocuBoardLogging.DocuBoardBllLogger.Warn("Failed to deleted file: " + item, ex);
			}
		}
	}
}
