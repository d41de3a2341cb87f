/*
 * Collects a hardware and software inventory of a remote Mac over SSH and packs it into one
 * AssetManagementWMIInformationDTO. The constructor only prepares the SSH client.
 * GetMacMachineDetails connects, runs the device, software, storage, application, memory, network,
 * processor and printer steps one after another, and always disconnects at the end. Each step
 * sends a remote command through ExecuteCommand and hands the text output to a Bind method. The
 * Bind methods split that text on separator constants and pick values by label. Every step reports
 * through a Result, and the first failed step in the merge order decides the overall error.
 */
using Bradefen.Data.WebServices.DocuBoard.Misc;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.BL.Localization;
using DocuBoard.Common.Helper;
using DocuBoard.Logging;
using Renci.SshNet;
using Renci.SshNet.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using static DocuBoard.BL.MacOperatingSystem.MacConstant;


namespace DocuBoard.BL.MacSystem
{
	/// <summary>
	/// Each instance wraps one SSH client that is disposed at the end of GetMacMachineDetails, so
	/// an instance serves a single inventory run.
	/// </summary>
	public class MacOXHelper
	{
		private String Username { get; set; }
		/// <summary>
		/// Kept after construction because HandleKeyEvent needs it to answer keyboard-interactive
		/// prompts.
		/// </summary>
		private String password { get; set; }
		/// <summary>
		/// Used for the connection and in every error log line, so log entries can be traced to the
		/// target machine.
		/// </summary>
		private String hostnameOrIpAddress { get; set; }
		/// <summary>
		/// Shared by every step. The steps are awaited one at a time, so only one command uses the
		/// client at any moment.
		/// </summary>
		private Renci.SshNet.SshClient _sshClient { get; set; }

		/// <summary>
		/// Builds the connection settings without opening a connection. Connecting happens only in
		/// GetMacMachineDetails.
		/// </summary>
		public MacOXHelper(String IPAddress, String UserName, String Password)
		{
			Username = UserName;
			hostnameOrIpAddress = IPAddress;
			password = Password;
			PasswordAuthenticationMethod method1 = new PasswordAuthenticationMethod(Username, password);
			// Keyboard-interactive authentication has no password argument. Its prompts are
			// answered by the HandleKeyEvent handler attached on the next line.
			KeyboardInteractiveAuthenticationMethod method2 = new KeyboardInteractiveAuthenticationMethod(Username);
			method2.AuthenticationPrompt += HandleKeyEvent;
			// Both methods are offered, so the server can accept either password authentication or
			// keyboard-interactive authentication.
			var connInfo = new ConnectionInfo(hostnameOrIpAddress, Username, method1, method2);
			_sshClient = new Renci.SshNet.SshClient(connInfo);
		}

		/// <summary>
		/// Runs all inventory steps over one SSH session and merges their results into a single
		/// DTO. Cancellation is checked only between steps, never inside a running command, and a
		/// cancelled run returns the localized ALO_ERR_001 error instead of partial data.
		/// </summary>
		internal async Task<Result<AssetManagementWMIInformationDTO>> GetMacMachineDetails(CancellationToken token)
		{
			try
			{
				AssetManagementWMIInformationDTO assetManagementWmiInformationDTO = new AssetManagementWMIInformationDTO();
				// This check runs before Connect, so a token that is already cancelled avoids any
				// network traffic. The finally block still disconnects and disposes the client.
				if (token.IsCancellationRequested)
				{
					return Result<AssetManagementWMIInformationDTO>.AsError(BradefenLocalization.Instance.GetLocalizedString("ALO_ERR_001", ""));
				}
				_sshClient.Connect();
				if (token.IsCancellationRequested)
				{
					return Result<AssetManagementWMIInformationDTO>.AsError(BradefenLocalization.Instance.GetLocalizedString("ALO_ERR_001", ""));
				}
				// Task.Run moves each step onto a thread-pool thread, but the step is awaited
				// before the next one starts. The eight commands therefore never overlap on the
				// shared client.
				var taskGetMachineTab = Task.Run(() => GetMacDeviceDetails());
				var resultGetMachineTab = await taskGetMachineTab;
				if (token.IsCancellationRequested)
				{
					return Result<AssetManagementWMIInformationDTO>.AsError(BradefenLocalization.Instance.GetLocalizedString("ALO_ERR_001", ""));
				}
				var taskGetSoftwareTab = Task.Run(() => GetMacSoftwareDetails());
				var resultGetSoftwareTab = await taskGetSoftwareTab;
				if (token.IsCancellationRequested)
				{
					return Result<AssetManagementWMIInformationDTO>.AsError(BradefenLocalization.Instance.GetLocalizedString("ALO_ERR_001", ""));
				}
				var taskGetStorageTab = Task.Run(() => GetMacStorageDetails());
				var resultGetStorageTab = await taskGetStorageTab;
				if (token.IsCancellationRequested)
				{
					return Result<AssetManagementWMIInformationDTO>.AsError(BradefenLocalization.Instance.GetLocalizedString("ALO_ERR_001", ""));
				}
				var taskGetApplicationTab = Task.Run(() => GetMacApplicationDetails());
				var resultGetApplicationTab = await taskGetApplicationTab;
				if (token.IsCancellationRequested)
				{
					return Result<AssetManagementWMIInformationDTO>.AsError(BradefenLocalization.Instance.GetLocalizedString("ALO_ERR_001", ""));
				}
				var taskGetMemoryTab = Task.Run(() => GetMacMemoryDetails());
				var resultGetMemoryTab = await taskGetMemoryTab;
				if (token.IsCancellationRequested)
				{
					return Result<AssetManagementWMIInformationDTO>.AsError(BradefenLocalization.Instance.GetLocalizedString("ALO_ERR_001", ""));
				}
				var taskGetNetworkTab = Task.Run(() => GetMacNetworkDetails());
				var resultGetNetworkTab = await taskGetNetworkTab;
				if (token.IsCancellationRequested)
				{
					return Result<AssetManagementWMIInformationDTO>.AsError(BradefenLocalization.Instance.GetLocalizedString("ALO_ERR_001", ""));
				}
				var taskGetProcessorTab = Task.Run(() => GetMacProcessorDetail());
				var resultGetProcessorTab = await taskGetProcessorTab;
				if (token.IsCancellationRequested)
				{
					return Result<AssetManagementWMIInformationDTO>.AsError(BradefenLocalization.Instance.GetLocalizedString("ALO_ERR_001", ""));
				}
				var taskGetPrinterTab = Task.Run(() => GetMacPrinterDetails());
				var resultGetPrinterTab = await taskGetPrinterTab;
				
				if (token.IsCancellationRequested)
				{
					return Result<AssetManagementWMIInformationDTO>.AsError(BradefenLocalization.Instance.GetLocalizedString("ALO_ERR_001", ""));
				}
				// The merge order differs from the collection order. Processor, application,
				// storage, software, memory, network, machine and printer are checked in that
				// order, and the first error found is the one returned, even if later steps failed
				// too.
				if (resultGetProcessorTab.IsError)
				{
					return Result<AssetManagementWMIInformationDTO>.AsError(resultGetProcessorTab);
				}
				else
				{
					assetManagementWmiInformationDTO.AssetManagementProcessorDTO = resultGetProcessorTab.Data;
				}
				if (resultGetApplicationTab.IsError)
				{
					return Result<AssetManagementWMIInformationDTO>.AsError(resultGetApplicationTab);
				}
				else
				{
					assetManagementWmiInformationDTO.AssetManagementApplicationDTO = resultGetApplicationTab.Data;
				}
				if (resultGetStorageTab.IsError)
				{
					return Result<AssetManagementWMIInformationDTO>.AsError(resultGetStorageTab);
				}
				else
				{
					assetManagementWmiInformationDTO.AssetManagementPhysicalDriveDTO = resultGetStorageTab.Data;
				}
				if (resultGetSoftwareTab.IsError)
				{
					return Result<AssetManagementWMIInformationDTO>.AsError(resultGetSoftwareTab);
				}
				else
				{
					assetManagementWmiInformationDTO.AssetManagementOSDTO = resultGetSoftwareTab.Data;
				}
				if (resultGetMemoryTab.IsError)
				{
					return Result<AssetManagementWMIInformationDTO>.AsError(resultGetMemoryTab);
				}
				else
				{
					assetManagementWmiInformationDTO.AssetManagementMemoryDTO = resultGetMemoryTab.Data;
				}
				if (resultGetNetworkTab.IsError)
				{
					return Result<AssetManagementWMIInformationDTO>.AsError(resultGetNetworkTab);
				}
				else
				{
					assetManagementWmiInformationDTO.AssetManagementNetworkAdapterDTO = resultGetNetworkTab.Data;
				}
				if (resultGetMachineTab.IsError)
				{
					return Result<AssetManagementWMIInformationDTO>.AsError(resultGetMachineTab);
				}
				else
				{
					// The device step yields one DTO, which is wrapped in a one-element array to
					// fit the array-typed property.
					assetManagementWmiInformationDTO.AssetManagementDeviceDTO = new List<AssetManagementDeviceDTO>() { resultGetMachineTab.Data }.ToArray();
				}

				// The battery entry is added only when the model text, lowercased, contains
				// "macbook". A null device result or a null model skips it through the
				// null-conditional chain.
				if(resultGetMachineTab.Data?.Model?.ToLower().Contains("macbook") == true)
				{
                    // Apart from DeviceID and SystemName, which come from the device result, every
                    // battery field is a fixed literal rather than a value read from the machine.
                    assetManagementWmiInformationDTO.Batteries = new List<AssetManagementBatteryInfoDTO>()
                    {
                        new AssetManagementBatteryInfoDTO()
                        {
                            Availability = (int)AssetManagementBatteryInfoDTO.BatteryAvailaibilities.Running,
                            BatteryStatus = (int)AssetManagementBatteryInfoDTO.BatteryStatuses.Other,
                            Caption = "8681381",
                            Chemistry = (int)AssetManagementBatteryInfoDTO.Chemistries.Other,
                            CreationClassName = "CIM_Battery",
                            Description = "8681381",
                            DesignVoltage = (long)0x4124,
                            DeviceID = resultGetMachineTab.Data?.DeviceId.ToString(),
                            EstimatedChargeRemaining = 100,
                            EstimatedRunTime = 71582788,
                            Name = "InternalBattery",
                            PowerManagementSupported = false,
                            Status = "OK",
                            SystemCreationClassName = "CIM_ComputerSystem",
                            SystemName = resultGetMachineTab.Data?.ShortName
                        }
                    };
				}
				if (resultGetPrinterTab.IsError)
				{
					return Result<AssetManagementWMIInformationDTO>.AsError(resultGetPrinterTab);
				}
				else
				{
					assetManagementWmiInformationDTO.AssetManagementPrinterDTO = resultGetPrinterTab.Data;
				}
				return Result<AssetManagementWMIInformationDTO>.AsSuccess(assetManagementWmiInformationDTO);
			}
			catch (Exception ex)
			{
				// Only exceptions thrown outside the steps land here, such as a failed Connect or
				// authentication. Each step catches its own exceptions and turns them into an
				// error Result.
				DocuBoardLogging.DocuBoardBllLogger.Error(string.Format("Error in GetMacOSMachineDetail while getting machine information for the machine {0}\n{1}", hostnameOrIpAddress, ex.Message), ex);
				return Result<AssetManagementWMIInformationDTO>.FromException(ex);
			}
			finally
			{
				// Runs on every path, including early cancellation returns, so the session never
				// outlives the call.
				_sshClient.Disconnect();
				_sshClient.Dispose();
			}
		}

		/// <summary>
		/// Answers keyboard-interactive prompts during authentication. Only prompts whose text
		/// contains TestPasswordLabel, compared without regard to case, get the stored password.
		/// Other prompts are left unanswered.
		/// </summary>
		private void HandleKeyEvent(object sender, AuthenticationPromptEventArgs e)
		{
			foreach (AuthenticationPrompt prompt in e.Prompts)
			{
				if (prompt.Request.IndexOf(TestPasswordLabel, StringComparison.InvariantCultureIgnoreCase) != -1)
				{
					prompt.Response = password;
				}
			}
		}

		/// <summary>
		/// Runs one remote command and returns its standard output, or an empty string when there
		/// is none. Standard error is handed back through message, so a caller can tell "no output"
		/// apart from "output plus error text". Exceptions pass unchanged to the calling Get
		/// method, which turns them into a Result.
		/// </summary>
		private String ExecuteCommand(String command, out String message)
		{
			message = string.Empty;
			String result = string.Empty;
			try
			{
				var cmd = _sshClient.CreateCommand(command);
				var asynch = cmd.BeginExecute();
				// Polls the async handle until the command finishes, so the method blocks its
				// thread for the whole run of the command.
				do
				{

				} while (!asynch.IsCompleted);
				cmd.EndExecute(asynch);
				// Error text and output are independent. A command can fill both, and the Get
				// methods only use message when the output is empty.
				if (!string.IsNullOrEmpty(cmd.Error))
				{
					message = cmd.Error;
				}
				if (!String.IsNullOrEmpty(cmd.Result))
				{
					result = cmd.Result;
				}

			}
			catch (Exception)
			{
				throw;
			}
			return result;
		}

		/// <summary>
		/// Builds the device DTO in two passes. The names come from the Command_GetHardware output
		/// here, and GetMacHardwareDetails then fills in model, serial number and memory on the
		/// same object.
		/// </summary>
		private Result<AssetManagementDeviceDTO> GetMacDeviceDetails()
		{
			string message = string.Empty;
			try
			{
				AssetManagementDeviceDTO assetManagementDeviceDto = new AssetManagementDeviceDTO();
				assetManagementDeviceDto.DeviceClass = DeviceClassMac;
				string hardwareResult = ExecuteCommand(Command_GetHardware, out message);
				if (!String.IsNullOrEmpty(hardwareResult))
				{
					// The output is broken into entries on strSeparatorValue, and empty entries
					// are dropped so they are never matched by label.
					List<String> HardwareValues = hardwareResult.Split(new string[] { strSeparatorValue }, StringSplitOptions.RemoveEmptyEntries).ToList();
					// Uses the first entry containing the HardwareName label and removes that
					// label. This assumes the label is present, because FirstOrDefault would
					// otherwise return null.
					String ComputerName = HardwareValues.Where(k => k.Contains(HardwareName)).FirstOrDefault().Replace(HardwareName, string.Empty).Trim();
					assetManagementDeviceDto.ShortName = ComputerName;
					// LongName is LocalDomain prefixed directly to the short name, with nothing
					// added between them.
					assetManagementDeviceDto.LongName = LocalDomain + ComputerName;
				}
				// The Result returned here is not inspected. The device step succeeds even when
				// the model command yields nothing, leaving model, serial number and memory unset.
				GetMacHardwareDetails(assetManagementDeviceDto);
				return Result<AssetManagementDeviceDTO>.AsSuccess(assetManagementDeviceDto);

			}
			catch (Exception ex)
			{
				DocuBoardLogging.DocuBoardBllLogger.Error(string.Format("For Mac machine, error in connecting remote machine {0}\n{1}", hostnameOrIpAddress, ex.Message), ex);
				return Result<AssetManagementDeviceDTO>.FromException(ex);
			}
		}

		/// <summary>
		/// Writes into the DTO it is given rather than returning data. The returned Result only
		/// tells whether Command_GetModel produced output.
		/// </summary>
		private Result GetMacHardwareDetails(AssetManagementDeviceDTO assetManagementDeviceDTO)
		{
			String Message = String.Empty;
			try
			{
				var result = ExecuteCommand(Command_GetModel, out Message);
				if (!String.IsNullOrEmpty(result))
				{
					// BindHardwareDetails logs its own parse failures and never throws, so this
					// path reports success even when parsing stopped early.
					BindHardwareDetails(result, assetManagementDeviceDTO);
					return Result.AsSuccess();
				}
				else
					return Result.AsError(Message);
			}
			catch (Exception ex)
			{
				DocuBoardLogging.DocuBoardBllLogger.Error(MacEmptyResultMessage, ex);
				return Result<AssetManagementDeviceDTO[]>.FromException(ex);
			}
		}

		/// <summary>
		/// Reads the OS name and version from the same Command_GetHardware output that the device
		/// step uses, plus a separate architecture command.
		/// </summary>
		private Result<AssetManagementOSDTO[]> GetMacSoftwareDetails()
		{
			String Message = String.Empty;
			List<AssetManagementOSDTO> AssetManagementOSDTODTOs = new List<AssetManagementOSDTO>();
			try
			{
				var Result = ExecuteCommand(Command_GetHardware, out Message);
				// This second call overwrites Message. When the hardware output is empty, the
				// error returned is therefore the architecture command's standard error.
				var architecture = ExecuteCommand(Command_Architecture, out Message);
				if (!String.IsNullOrEmpty(Result))
				{
					AssetManagementOSDTODTOs = BindSoftwareDetails(Result, architecture);
					return Result<AssetManagementOSDTO[]>.AsSuccess(AssetManagementOSDTODTOs.ToArray());
				}
				else
					return Result<AssetManagementOSDTO[]>.AsError(Message);
			}
			catch (Exception ex)
			{
				DocuBoardLogging.DocuBoardBllLogger.Error(MacEmptyResultMessage, ex);
				return Result<AssetManagementOSDTO[]>.FromException(ex);
			}
		}

		/// <summary>
		/// Produces at most one OS entry. An empty value gives an empty list, and a parse failure
		/// is logged and rethrown so the caller reports it as an error Result.
		/// </summary>
		private List<AssetManagementOSDTO> BindSoftwareDetails(String value , String architecture)
		{
			List<AssetManagementOSDTO> AssetManagementOSDTODTOs = new List<AssetManagementOSDTO>();
			try
			{
				List<String> result = new List<string>();
				if (!string.IsNullOrEmpty(value))
				{
					AssetManagementOSDTO assetManagementOSDTO = new AssetManagementOSDTO();
					result = value.Split(new string[] { strSeparatorValue }, StringSplitOptions.RemoveEmptyEntries).ToList();
					// Split(':')[1] keeps only the text between the first and second colon. For
					// example, "Label: a:b" yields "a", so values that contain colons are cut
					// short.
					assetManagementOSDTO.ReportedOS = result.Where(f => f.Contains(Operatingsystem)).FirstOrDefault().Split(':')[1].Trim();
					// Version and CsdVersion are both read from the same SystemVersion entry, so
					// they always hold the same text.
					assetManagementOSDTO.Version = result.Where(f => f.Contains(SystemVersion)).FirstOrDefault().Split(':')[1].Trim();
					assetManagementOSDTO.CsdVersion = result.Where(f => f.Contains(SystemVersion)).FirstOrDefault().Split(':')[1].Trim();
					assetManagementOSDTO.Publisher = Publisher;
					assetManagementOSDTO.LicenseKey = string.Empty;
					assetManagementOSDTO.LicenseType = string.Empty;
					assetManagementOSDTO.SerialNumber = string.Empty;
					assetManagementOSDTO.SupportedOS = string.Empty;
					assetManagementOSDTO.LastBootupTime = null;
					// Only an exact match with Arm64Machine after trimming selects
					// Arm64Architecture. Any other output, including an empty string, falls
					// through to Architecture64Bit.
					assetManagementOSDTO.OSArchitecture = (architecture.Trim() == Arm64Machine ? Arm64Architecture : Architecture64Bit);
					AssetManagementOSDTODTOs.Add(assetManagementOSDTO);
				}
			}
			catch (Exception ex)
			{
				DocuBoardLogging.DocuBoardBllLogger.Error(string.Format(MacBindResultMessage, hostnameOrIpAddress, ex.Message), ex);
				throw;
			}
			return AssetManagementOSDTODTOs;
		}

		/// <summary>
		/// Fills model, manufacturer, serial number and total memory into the given DTO. Exceptions
		/// are logged and swallowed, so fields set before a failure remain and later ones stay
		/// unset.
		/// </summary>
		private AssetManagementDeviceDTO BindHardwareDetails(String value, AssetManagementDeviceDTO assetManagementDeviceDto)
		{
			try
			{
				List<String> Result = new List<string>();
				if (!string.IsNullOrEmpty(value))
				{
					Result = value.Split(new string[] { strSeparatorValue }, StringSplitOptions.RemoveEmptyEntries).ToList();
					// Each lookup takes the first entry containing its label and the text after
					// the first colon, trimmed. A missing label throws, which the catch below
					// absorbs.
					assetManagementDeviceDto.Model = Result.Where(f => f.Contains(HardwareModel)).FirstOrDefault().Split(':')[1].Trim();
					assetManagementDeviceDto.Manufacturer = MacManufacturer;
					assetManagementDeviceDto.SerialNumber = Result.Where(f => f.Contains(HardwareSerialNumber)).FirstOrDefault().Split(':')[1].Trim();
					String memory = Result.Where(f => f.Contains(Memory)).FirstOrDefault().Split(':')[1].Trim();
					// Removes every ASCII letter so that only the number is left. For example, "16
					// GB" becomes "16 " after the letters are removed.
					String physicalMemory = Regex.Replace(memory, @"[A-Za-z]", string.Empty);

					long totalmemory = 0;
					// The default integer parse allows surrounding spaces, so "16 " parses. A
					// decimal such as "1.5" fails, and TotalPhysicalMemory is then left unset.
					if (long.TryParse(physicalMemory, out totalmemory))
					{
						// Treats the number as GiB and converts it to bytes: 16 * 1024 * 1024 *
						// 1024 = 17179869184.
						totalmemory = (long)(totalmemory * 1024.0 * 1024.0 * 1024.0);
						assetManagementDeviceDto.TotalPhysicalMemory = totalmemory.ToString();
					}
				}
			}
			catch (Exception ex)
			{
				DocuBoardLogging.DocuBoardBllLogger.Error(string.Format(MacBindResultMessage, hostnameOrIpAddress, ex.Message), ex);
			}
			return assetManagementDeviceDto;
		}

		private Result<AssetManagementMemoryDTO[]> GetMacMemoryDetails()
		{
			String Message = String.Empty;
			List<AssetManagementMemoryDTO> AssetManagementMemoryDTOs = new List<AssetManagementMemoryDTO>();
			try
			{
				var Result = ExecuteCommand(Command_GetMemory, out Message);
				if (!String.IsNullOrEmpty(Result))
				{
					AssetManagementMemoryDTOs = BindMemoryDetails(Result);
					return Result<AssetManagementMemoryDTO[]>.AsSuccess(AssetManagementMemoryDTOs.ToArray());
				}
				else
					return Result<AssetManagementMemoryDTO[]>.AsError(Message);
			}
			catch (Exception ex)
			{
				DocuBoardLogging.DocuBoardBllLogger.Error(MacEmptyResultMessage, ex);
				return Result<AssetManagementMemoryDTO[]>.FromException(ex);
			}
		}

		/// <summary>
		/// Builds one memory entry per module by index. The i-th entry containing each label is
		/// assumed to belong to the i-th module. Failures are logged and swallowed, and the modules
		/// added before the failure are still returned.
		/// </summary>
		private List<AssetManagementMemoryDTO> BindMemoryDetails(String value)
		{
			List<AssetManagementMemoryDTO> AssetManagementMemoryDTOs = new List<AssetManagementMemoryDTO>();
			try
			{
				List<String> Result = new List<string>();
				if (!string.IsNullOrEmpty(value))
				{
					Result = value.Split(new string[] { strSeparatorValue }, StringSplitOptions.RemoveEmptyEntries).ToList();
					// The module count leaves out entries that also contain SystemSerialNumber, so
					// a system-wide serial line is not counted as a module.
					int memoryCount = Result.Where(f => f.Contains(MemorySize) && !f.Contains(SystemSerialNumber)).ToList().Count();
					for (int i = 0; i < memoryCount; i++)
					{
						AssetManagementMemoryDTO assetManagementMemoryDTO = new AssetManagementMemoryDTO();
						// Capacity uses the same letter-stripping and GiB-to-bytes conversion as
						// the total memory. For example, "8 GB" gives 8589934592.
						String memory = Result.Where(f => f.Contains(MemorySize)).ToList()[i].Split(':')[1].Trim();
						String physicalMemory = Regex.Replace(memory, @"[A-Za-z]", string.Empty);
						long totalmemory = 0;
						if (long.TryParse(physicalMemory, out totalmemory))
						{
							totalmemory = (long)(totalmemory * 1024.0 * 1024.0 * 1024.0);
							assetManagementMemoryDTO.Capacity = totalmemory.ToString();
						}
						// Location takes the text before the first colon, meaning the slot entry's
						// own label, not its value. Tag repeats it.
						assetManagementMemoryDTO.Location = Result.Where(f => f.Contains(MemorySlot)).ToList()[i].Split(':')[0].Trim();
						assetManagementMemoryDTO.Tag = assetManagementMemoryDTO.Location;
						assetManagementMemoryDTO.Manufacturer = Result.Where(f => f.Contains(Manufacturer)).ToList()[i].Split(':')[1].Trim();
						assetManagementMemoryDTO.PartNumber = Result.Where(f => f.Contains(PartNumber)).ToList()[i].Split(':')[1].Trim();
						assetManagementMemoryDTO.SerialNumber = Result.Where(f => f.Contains(HardwareSerialNumber)).ToList()[i].Split(':')[1].Trim();
						assetManagementMemoryDTO.Type = Result.Where(f => f.Contains(MemoryType)).ToList()[i].Split(':')[1].Trim();
						assetManagementMemoryDTO.Speed = Result.Where(f => f.Contains(Speed)).ToList()[i].Split(':')[1].Trim();
						AssetManagementMemoryDTOs.Add(assetManagementMemoryDTO);
					}
				}
			}
			catch (Exception ex)
			{
				DocuBoardLogging.DocuBoardBllLogger.Error(string.Format(MacBindResultMessage, hostnameOrIpAddress, ex.Message), ex);
			}
			return AssetManagementMemoryDTOs;
		}

		/// <summary>
		/// Tries Command_GetStorage first and Command_GetStorageAlternate only when the first
		/// output is empty or only whitespace.
		/// </summary>
		private Result<AssetManagementPhysicalDriveDTO[]> GetMacStorageDetails()
		{
			String Message = String.Empty;
			List<AssetManagementPhysicalDriveDTO> AssetManagementPhysicalDriveDTOs = new List<AssetManagementPhysicalDriveDTO>();
			try
			{
				var Result = ExecuteCommand(Command_GetStorage, out Message);
				// The first output is tested with IsNullOrWhiteSpace, so output made only of
				// spaces still triggers the alternate command.
				if (string.IsNullOrWhiteSpace(Result))
				{
					Result = ExecuteCommand(Command_GetStorageAlternate, out Message);
				}
				if (!String.IsNullOrEmpty(Result))
				{
					AssetManagementPhysicalDriveDTOs = BindStorageDetails(Result);
					return Result<AssetManagementPhysicalDriveDTO[]>.AsSuccess(AssetManagementPhysicalDriveDTOs.ToArray());
				}
				else
					return Result<AssetManagementPhysicalDriveDTO[]>.AsError(Message);
			}
			catch (Exception ex)
			{
				DocuBoardLogging.DocuBoardBllLogger.Error(MacEmptyResultMessage, ex);
				return Result<AssetManagementPhysicalDriveDTO[]>.FromException(ex);
			}
		}

		/// <summary>
		/// Builds one drive entry per serial-number entry, again pairing the i-th match of each
		/// label by index. Failures are logged and swallowed, and the drives built before the
		/// failure are returned.
		/// </summary>
		private List<AssetManagementPhysicalDriveDTO> BindStorageDetails(String value)
		{
			List<AssetManagementPhysicalDriveDTO> AssetManagementPhysicalDriveDTOs = new List<AssetManagementPhysicalDriveDTO>();
			try
			{
				List<String> Result = new List<string>();
				if (!string.IsNullOrEmpty(value))
				{
					Result = value.Split(new string[] { strSeparatorValue }, StringSplitOptions.RemoveEmptyEntries).ToList();
					// The drive count is the number of HardwareSerialNumber entries, leaving out
					// any entry that also contains SystemSerialNumber.
					int memoryCount = Result.Where(f => f.Contains(HardwareSerialNumber) && !f.Contains(SystemSerialNumber)).ToList().Count();
					for (int i = 0; i < memoryCount; i++)
					{
						AssetManagementPhysicalDriveDTO assetManagementPhysicalDriveDTO = new AssetManagementPhysicalDriveDTO();
						// This value is not trimmed, and only the text between the first and
						// second colon is kept.
						String memory = Result.Where(f => f.Contains(StorageCapacity)).ToList()[i].Split(':')[1];
						// The capacity is taken from the first '(' onward. If there is no
						// parenthesis, IndexOf gives -1, Substring throws, and the catch stops the
						// loop.
						int strt = memory.IndexOf('(');
						// Keeps only the parenthesized part: byteWithSpaceString is removed, both
						// parentheses become spaces, and the result is trimmed.
						assetManagementPhysicalDriveDTO.Capacity = memory.Substring(strt).Replace(byteWithSpaceString, string.Empty).Replace('(', ' ').Replace(')', ' ').Trim();
						assetManagementPhysicalDriveDTO.ModelNumber = Result.Where(f => f.Contains(model)).ToList()[i].Split(':')[1].Trim();
						assetManagementPhysicalDriveDTO.SerialNumber = Result.Where(f => f.Contains(HardwareSerialNumber)).ToList()[i].Split(':')[1].Trim();
						AssetManagementPhysicalDriveDTOs.Add(assetManagementPhysicalDriveDTO);
					}
				}
			}
			catch (Exception ex)
			{
				DocuBoardLogging.DocuBoardBllLogger.Error(string.Format(MacBindResultMessage, hostnameOrIpAddress, ex.Message), ex);
			}
			return AssetManagementPhysicalDriveDTOs;
		}

		private Result<AssetManagementApplicationDTO[]> GetMacApplicationDetails()
		{
			String Message = String.Empty;
			List<AssetManagementApplicationDTO> AssetManagementApplicationDTOs = new List<AssetManagementApplicationDTO>();
			try
			{
				var Result = ExecuteCommand(Command_GetApplication, out Message);
				if (!String.IsNullOrEmpty(Result))
				{
					AssetManagementApplicationDTOs = BindApplicationDetails(Result);
					return Result<AssetManagementApplicationDTO[]>.AsSuccess(AssetManagementApplicationDTOs.ToArray());
				}
				else
					return Result<AssetManagementApplicationDTO[]>.AsError(Message);
			}
			catch (Exception ex)
			{
				DocuBoardLogging.DocuBoardBllLogger.Error(MacEmptyResultMessage, ex);
				return Result<AssetManagementApplicationDTO[]>.FromException(ex);
			}
		}

		/// <summary>
		/// Parses grouped output into application entries and rethrows any failure. One bad group
		/// therefore turns the whole application step into an error Result.
		/// </summary>
		private List<AssetManagementApplicationDTO> BindApplicationDetails(String Result)
		{
			List<AssetManagementApplicationDTO> AssetManagementApplicationDTOs = new List<AssetManagementApplicationDTO>();
			try
			{
				// Every newline is removed before the text is split into groups and fields.
				// Splitting therefore relies only on strGroupSeparatorValue and strSeparatorValue,
				// never on line breaks.
				String strApplicationRemoveSlash = Regex.Replace(Result, @"\n", "").Trim();
				// After splitting, the groups alternate between a name and a body. Index 0 comes
				// before the first name and is skipped.
				var strArrayApplication = strApplicationRemoveSlash.Split(new string[] { strGroupSeparatorValue }, StringSplitOptions.RemoveEmptyEntries);
				// Starts at 1 and steps by 2, stopping while iCount < length - 1 so that a body at
				// iCount + 1 always exists. For example, with 5 groups the pairs are (1,2) and
				// (3,4). A trailing name without a body is dropped.
				for (int iCount = 1; iCount < (strArrayApplication.Count() - 1); iCount = iCount + 2)
				{
					List<String> strAppArr1 = strArrayApplication[iCount + 1].Split(new string[] { strSeparatorValue }, StringSplitOptions.RemoveEmptyEntries).ToList();
					AssetManagementApplicationDTO assetManagementApplicationDTO = new AssetManagementApplicationDTO();
					// The display name is the name group with SubstitutionValue removed and then
					// trimmed.
					assetManagementApplicationDTO.DisplayName = Convert.ToString(strArrayApplication[iCount]).Replace(SubstitutionValue, string.Empty).Trim();
					// Requires an ApplicationResource entry in every body. Without one,
					// FirstOrDefault gives null, the Split call throws, and the step fails.
					assetManagementApplicationDTO.Publisher = strAppArr1.Where(f => f.Contains(ApplicationResource)).FirstOrDefault().Split(':')[1].Trim();
					DateTime dateinfo;
					// Also requires an ApplicationDateTime entry. If the remaining text does not
					// parse as a date, InstallationDate keeps its default.
					if (DateTime.TryParse(strAppArr1.Where(f => f.Contains(ApplicationDateTime)).FirstOrDefault().Replace(ApplicationDateTimeLabel, string.Empty).Trim(), out dateinfo))
					{
						assetManagementApplicationDTO.InstallationDate = dateinfo;
					}
					// Version is optional and is set only when a PropertyVersion entry exists.
					if (strAppArr1.Where(f => f.Contains(PropertyVersion)).Count() > 0)
						assetManagementApplicationDTO.Version = strAppArr1.Where(f => f.Contains(PropertyVersion)).FirstOrDefault().Split(':')[1].Trim();
					AssetManagementApplicationDTOs.Add(assetManagementApplicationDTO);
				}

			}
			catch (Exception ex)
			{
				DocuBoardLogging.DocuBoardBllLogger.Error(string.Format(MacBindResultMessage, hostnameOrIpAddress, ex.Message), ex);
				throw;
			}
			return AssetManagementApplicationDTOs;
		}

		/// <summary>
		/// Adapters whose MACAddress is empty or whitespace are dropped after binding, so
		/// interfaces that have no hardware address never reach the result.
		/// </summary>
		private Result<AssetManagementNetworkAdapterDTO[]> GetMacNetworkDetails()
		{
			String Message = String.Empty;
			List<AssetManagementNetworkAdapterDTO> AssetManagementNetworkAdapterDTOs = new List<AssetManagementNetworkAdapterDTO>();
			try
			{
				var Result = ExecuteCommand(Command_GetNetwork, out Message);
				if (!String.IsNullOrEmpty(Result))
				{
					AssetManagementNetworkAdapterDTOs= BindNetworkDetails(Result).Where(x=>!string.IsNullOrWhiteSpace(x.MACAddress)).ToList();
					return Result<AssetManagementNetworkAdapterDTO[]>.AsSuccess(AssetManagementNetworkAdapterDTOs.ToArray());
				}
				else
				{
					return Result<AssetManagementNetworkAdapterDTO[]>.AsError(Message);
				}
			}
			catch (Exception ex)
			{
				DocuBoardLogging.DocuBoardBllLogger.Error(NetWorkStr, ex);
				return Result<AssetManagementNetworkAdapterDTO[]>.FromException(ex);
			}
		}

		/// <summary>
		/// Uses the same name/body group pairing as the application parser. Every field is optional
		/// and set only when its label is found, and failures are logged and rethrown.
		/// </summary>
		private List<AssetManagementNetworkAdapterDTO> BindNetworkDetails(String Result)
		{
			List<AssetManagementNetworkAdapterDTO> AssetManagementNetworkAdapterDTOs = new List<AssetManagementNetworkAdapterDTO>();
			try
			{
				String networkInfReplaceBracket = Regex.Replace(Result, @"\n", "").Trim();
				String[] networkDescriptionList = networkInfReplaceBracket.Split(new string[] { strGroupSeparatorValue }, StringSplitOptions.RemoveEmptyEntries);
				for (int iCount = 1; iCount < (networkDescriptionList.Count() - 1); iCount = iCount + 2)
				{
					List<String> remainArr1 = networkDescriptionList[iCount + 1].Split(new string[] { strSeparatorValue }, StringSplitOptions.RemoveEmptyEntries).ToList();
					AssetManagementNetworkAdapterDTO assetManagementNetworkAdapterDTO = new AssetManagementNetworkAdapterDTO();
					assetManagementNetworkAdapterDTO.Description = networkDescriptionList[iCount];
					// Each value is the first entry containing its label, with that label removed
					// and the rest trimmed.
					if (remainArr1.Where(f => f.Contains(HardwareAddress)).Count() > 0)
					{
						assetManagementNetworkAdapterDTO.MACAddress = remainArr1.Where(f => f.Contains(HardwareAddress)).FirstOrDefault().Replace(HardwareAddress, string.Empty).Trim();
					}
					if (remainArr1.Where(f => f.Contains(router)).Count() > 0)
					{
						assetManagementNetworkAdapterDTO.Gateway = remainArr1.Where(f => f.Contains(router)).FirstOrDefault().Replace(router, string.Empty).Trim();
					}
					if (remainArr1.Where(f => f.Contains(inet)).Count() > 0)
					{
						// Removes the literal "inet " rather than the inet constant, so the prefix
						// must match this exact spelling to be stripped.
						assetManagementNetworkAdapterDTO.IPAddress = remainArr1.Where(f => f.Contains(inet)).FirstOrDefault().Replace("inet ", string.Empty).Trim();
					}
					if (remainArr1.Where(f => f.Contains(domain_name_server)).Count() > 0)
					{
						assetManagementNetworkAdapterDTO.DNSServer = remainArr1.Where(f => f.Contains(domain_name_server)).FirstOrDefault().Replace(domain_name_server, string.Empty).Trim();
					}
					if (remainArr1.Where(f => f.Contains(dhcp_server_identifier)).Count() > 0)
					{
						assetManagementNetworkAdapterDTO.DHCPServer = remainArr1.Where(f => f.Contains(dhcp_server_identifier)).FirstOrDefault().Replace(dhcp_server_identifier, String.Empty).Trim();
					}
					AssetManagementNetworkAdapterDTOs.Add(assetManagementNetworkAdapterDTO);
					
				}
			}
			catch (Exception ex)
			{
				DocuBoardLogging.DocuBoardBllLogger.Error(string.Format(networkBindResultstr,hostnameOrIpAddress, ex.Message), ex);
				throw;
			}
			return AssetManagementNetworkAdapterDTOs;
		}

		private Result<AssetManagementProcessorDTO[]> GetMacProcessorDetail()
		{
			String message = String.Empty;
			List<AssetManagementProcessorDTO> assetManagementProcessorDTOs = new List<AssetManagementProcessorDTO>();
			try
			{
				var Result = ExecuteCommand(Command_GetCPU, out message);
				if (!String.IsNullOrEmpty(Result))
				{
					assetManagementProcessorDTOs = BindProcessorDetail(Result);
					return Result<AssetManagementProcessorDTO[]>.AsSuccess(assetManagementProcessorDTOs.ToArray());
				}
				else
					return Result<AssetManagementProcessorDTO[]>.AsError(message);
			}
			catch (Exception ex)
			{
				DocuBoardLogging.DocuBoardBllLogger.Error(MacEmptyResultMessage, ex);
				return Result<AssetManagementProcessorDTO[]>.FromException(ex);
			}
		}

		/// <summary>
		/// Always returns exactly one processor entry, built from whichever labeled entries are
		/// present. Failures are logged and rethrown.
		/// </summary>
		private List<AssetManagementProcessorDTO> BindProcessorDetail(String Result)
		{
			List<AssetManagementProcessorDTO> assetManagementProcessorDTOs = new List<AssetManagementProcessorDTO>();
			try
			{
				// Newlines are removed before the text is split into fields, as in the other
				// grouped parsers.
				String strApplicationRemoveSlash = Regex.Replace(Result, @"\n", "").Trim();
				List<String> strCPUArr = strApplicationRemoveSlash.Split(new string[] { strSeparatorValue }, StringSplitOptions.RemoveEmptyEntries).ToList();
				AssetManagementProcessorDTO assetManagementProcessorDTO = new AssetManagementProcessorDTO();
				// The description is built only when strBrand is present. It then also requires
				// strModel and TotalNumberOfCores entries, and their values are used untrimmed.
				if (strCPUArr.Where(f => f.Contains(strBrand)).Count() > 0)
				{
					String strBrndName = strCPUArr.Where(f => f.Contains(strBrand)).FirstOrDefault().Replace(strBrand, string.Empty);
					String strMdlName = strCPUArr.Where(f => f.Contains(strModel)).FirstOrDefault().Replace(strModel, string.Empty);
					String strCore = strCPUArr.Where(f => f.Contains(TotalNumberOfCores)).FirstOrDefault().Replace(TotalNumberOfCores, string.Empty);
					assetManagementProcessorDTO.Description = strBrandLabel + strBrndName + strModelLabel + strMdlName + MacOperatingSystem.MacConstant.Core + strCore;
				}
				// Name is the CpuBrandString value with the label removed. MaxClockSpeed is
				// derived from it in one of two ways.
				if (strCPUArr.Where(f => f.Contains(CpuBrandString)).Count() > 0)
				{
					String strBrandName = strCPUArr.Where(f => f.Contains(CpuBrandString)).FirstOrDefault().Replace(CpuBrandString, string.Empty);
					assetManagementProcessorDTO.Name = strBrandName;
					// When the brand text lacks brandString, the speed is read from the brand text
					// itself. Otherwise it comes from the CpuFrequency entry.
					if (!strBrandName.Contains(brandString))
					{
						// Takes the four characters just before GigahertzUnit and multiplies by
						// 1000. For example, "2.60" gives "2600", with no unit appended. The parse
						// follows the current culture.
						assetManagementProcessorDTO.MaxClockSpeed = (Convert.ToDouble(strBrandName.Substring((strBrandName.LastIndexOf(GigahertzUnit) - 4), 4)) * 1000).ToString();
					}
					else if (strCPUArr.FirstOrDefault(f => f.Contains(CpuFrequency)) != null)
					{
						// Only this path needs the null-conditional, because the enclosing check
						// has already confirmed the entry exists.
						var Clockspped = strCPUArr.FirstOrDefault(f => f.Contains(CpuFrequency))?.Replace(CpuFrequency, String.Empty);
						Double Val;
						// A value that fails to parse leaves MaxClockSpeed unset.
						if (Double.TryParse(Clockspped, out Val))
						{
							// Treats the value as hertz, divides it by 10^9 and appends
							// clockSpeedstring. For example, 2400000000 gives "2.4" followed by
							// clockSpeedstring.
							assetManagementProcessorDTO.MaxClockSpeed = ((Val / 1000.0 / 1000.0 / 1000.0).ToString()) + clockSpeedstring;
						}
					}
				}
				if (strCPUArr.Where(f => f.Contains(footline_core)).Count() > 0)
				{
					// Convert.ToInt16 throws on non-numeric text, and the rethrow then fails the
					// processor step.
					assetManagementProcessorDTO.NumberOfCores = Convert.ToInt16(strCPUArr.Where(f => f.Contains(footline_core)).FirstOrDefault().Replace(footline_core, string.Empty));
				}
				if (strCPUArr.Where(f => f.Contains(footline_architecture)).Count() > 0)
				{
					// Only an exact x86_64 match sets Arch64. Any other architecture leaves the
					// field null.
					assetManagementProcessorDTO.Architecture = strCPUArr.Where(f => f.Contains(footline_architecture)).FirstOrDefault().Replace(footline_architecture, string.Empty).Trim() == x86_64 ? Arch64 : null;
				}
				if (strCPUArr.Where(f => f.Contains(footline_vendor)).Count() > 0)
				{
					assetManagementProcessorDTO.Vendor = strCPUArr.Where(f => f.Contains(footline_vendor)).FirstOrDefault().Replace(footline_vendor, string.Empty);
				}
				// CPUID is always the constant AriesVMC and is never read from the machine.
				assetManagementProcessorDTO.CPUID = AriesVMC;
				assetManagementProcessorDTOs.Add(assetManagementProcessorDTO);
			}
			catch (Exception ex)
			{
				DocuBoardLogging.DocuBoardBllLogger.Error(string.Format(MacBindResultMessage, hostnameOrIpAddress, ex.Message), ex);
				throw;
			}
			return assetManagementProcessorDTOs;
		}

		private Result<AssetManagementPrinterDTO[]> GetMacPrinterDetails()
		{
			String message = String.Empty;
			List<AssetManagementPrinterDTO> assetManagementPrinterDTOs = new List<AssetManagementPrinterDTO>();
			try
			{
				var Result = ExecuteCommand(Command_GetPrinter, out message);
				if (!String.IsNullOrEmpty(Result))
				{
					assetManagementPrinterDTOs = BindPrinterDetails(Result);
					return Result<AssetManagementPrinterDTO[]>.AsSuccess(assetManagementPrinterDTOs.ToArray());
				}
				else
					return Result<AssetManagementPrinterDTO[]>.AsError(message);
			}
			catch (Exception ex)
			{
				DocuBoardLogging.DocuBoardBllLogger.Error(MacEmptyResultMessage, ex);
				return Result<AssetManagementPrinterDTO[]>.FromException(ex);
			}
		}

		/// <summary>
		/// Uses the same name/body group pairing as the other grouped parsers. Every body must
		/// contain an IsDefault entry, and failures are logged and rethrown.
		/// </summary>
		private List<AssetManagementPrinterDTO> BindPrinterDetails(String Result)
		{
			List<AssetManagementPrinterDTO> assetManagementPrinterDTOs = new List<AssetManagementPrinterDTO>();
			try
			{
				String strApplicationRemoveSlash = Regex.Replace(Result, @"\n", "").Trim();
				var strArrayApplication = strApplicationRemoveSlash.Split(new string[] { strGroupSeparatorValue }, StringSplitOptions.RemoveEmptyEntries);
				for (int iCount = 1; iCount < (strArrayApplication.Count() - 1); iCount = iCount + 2)
				{
					List<String> remainPrinterArr = strArrayApplication[iCount + 1].Split(new string[] { strSeparatorValue }, StringSplitOptions.RemoveEmptyEntries).ToList();
					AssetManagementPrinterDTO assetManagementPrinterDTO = new AssetManagementPrinterDTO();
					assetManagementPrinterDTO.Name = strArrayApplication[iCount];
					// SystemDefault is false only when the trimmed IsDefault value equals
					// MacNoString. Any other value counts as true.
					assetManagementPrinterDTO.SystemDefault = remainPrinterArr.Where(f => f.Contains(IsDefault)).FirstOrDefault().Replace(IsDefault, string.Empty).Trim() == MacNoString ? false : true;
					// Path and Port both receive the same untrimmed PrinterUri value, and both are
					// set only when that entry exists.
					if (remainPrinterArr.Where(f => f.Contains(PrinterUri)).Count() > 0)
						assetManagementPrinterDTO.Path = remainPrinterArr.Where(f => f.Contains(PrinterUri)).FirstOrDefault().Replace(PrinterUri, string.Empty);
					if (remainPrinterArr.Where(f => f.Contains(PrinterUri)).Count() > 0)
						assetManagementPrinterDTO.Port = remainPrinterArr.Where(f => f.Contains(PrinterUri)).FirstOrDefault().Replace(PrinterUri, string.Empty);
					assetManagementPrinterDTOs.Add(assetManagementPrinterDTO);
				}
			}
			catch (Exception ex)
			{
				DocuBoardLogging.DocuBoardBllLogger.Error(string.Format(MacBindResultMessage, hostnameOrIpAddress, ex.Message), ex);
				throw;
			}
			return assetManagementPrinterDTOs;
		}


	}
}
