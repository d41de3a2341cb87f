using TaldaLia.Bradefen.WebServices.Entities.Dalrotia;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Utilities;
using DocuBoard.Inventory.Interfaces;
using Microsoft.Management.Infrastructure.Options;
using System;
using System.IO;
using System.Security.Principal;
using System.Threading.Tasks;

namespace DocuBoard.Inventory.Common.Dalrotia.Export
{
	/// <summary>
	/// Updated das Dalrotia-Configration aus der WebApi
	/// in dieser Klasse sind viele Warum-Kommentare
	/// das der komplexe Code ein wenig beschreibt
	/// </summary>
	public class DalrotiaConfigrationUpdater
    {
		private readonly IBradefenLocalization _localization;
		private readonly IInventoryLogger _logger;

		public DalrotiaConfigrationUpdater(string domain, string username, string password, IBradefenLocalization localization, IInventoryLogger logger)
		{
			_localization = localization;
			_logger = logger;
			Domain = domain;
			Username = username;
			Password = password;
		}

		public string Domain { get; }

		public string Username { get; }

		public string Password { get; }

		/// <summary>
		/// Gibt den C:\ pfad zurück
		/// </summary>
		private string GetBasicCPath(string hostname, bool isLocalMachine)
		{
			// Auf dem lokalen Rechner darf keine UNC Pfad benutzt werden
			// auf dem System wird C:\ Benutzen
			if (isLocalMachine)
			{
				return @"C:\";
			}
			// Auf dem remote Rechner muss man den UNC Pfad benutzen.
			return @"\\" + hostname + @"\c$\";
		}


		/// <summary>
		/// Probiert in x seconds das angegebene Verzeichnis zu erreichen.
		/// </summary>
		/// <param name="path"></param>
		/// <param name="timeoutInSeconds"></param>
		/// <returns></returns>
		private async Task<bool> DirectoryExists(string path, int timeoutInSeconds)
		{
			var task = Task.Run(() => {
				if(path.Contains("$"))
				{
					// es hat Verbindungsverluste gegeben wenn Diirectory.Exists direkt auf 
					// die c$ ging. Allerdings macht dieser Test hier vorher ("$\"), und im 
					// Repeatexport wird dort Directory.Exists direkt auf eine Forlge angewendet.
					// Mit dem Trick scheint es zumindest zu funktionieren wie bisher:
					Directory.Exists(path.Split('$')[0] + @"$");
				}
				return Directory.Exists(path);
			});
			// Waits at most the timeout; the directory check keeps running in the background if it
			// hangs.
			await Task.WhenAny(task, Task.Delay(timeoutInSeconds * 1000));
			// A check that timed out or threw counts as not reachable.
			return task.Status == TaskStatus.RanToCompletion && task.Result;
		}

		/// <summary>
		/// Liest das Configuration von dem Geraett
		/// </summary>
		/// <param name="hostname">Hostname vom Gerät</param>
		/// <param name="oldConfiguration">optional - vorhandene Konfiguration, die ergaenzt wird</param>
		public async Task<Result<AssetManagementDalrotiaConfigurationDTO>>
		  GetDalrotiaConfigurationFromDevice(string hostname,
		  AssetManagementDalrotiaConfigurationDTO oldConfiguration = null)
		{
			// Ist es unser Lokaler Rechner ?
			var isLocalMachine = await Utility.IsLocalMachineAsync(hostname);

			// Local access uses C:\ directly, remote access goes through the administrative c$
			// share.
			var baseCPath = GetBasicCPath(hostname, isLocalMachine);


			// The impersonation lasts for the whole using block, so all share and file access
			// below runs under the stored credentials.
			using (var user = new RemoteImpersonatorBase())
			{
				// Impersinate Username und Domain
				if (!isLocalMachine)
				{
					// Only remote machines are impersonated; local access runs as the current
					// user.
					var ris = user.Impersonate(Domain, Username, Password);
					if (ris.IsError)
					{
						return Result<AssetManagementDalrotiaConfigurationDTO>.FromResult(ris);
					}
				}

				// Ist der direkter Pfad (hostname\c$) auch erreichbar ?
				if (!isLocalMachine && !(await DirectoryExists(baseCPath, 20)))
				{
					return Result<AssetManagementDalrotiaConfigurationDTO>.AsError(_localization.GetLocalizedString("21513", "Die Administrative Freigabe c$ ist nicht erreichbar."));
				};

				var ayConfAvWin = new DalrotiaConfigurationAvWinIniGenerator(_localization, _logger);
				// Each reader receives the result of the previous one and adds to it, so the
				// CONFIG, WMI and JOBS steps build one configuration in this order.
				var configResult = ayConfAvWin.ReadConfiguration(System.IO.Path.Combine(baseCPath, @"ProgramData\Dalrotia\Antivirus\CONFIG"), oldConfiguration);
				if (configResult.IsError)
				{
					return configResult;
				}


				oldConfiguration = configResult.Data;

				var wmiHelper =
					new DalrotiaConfigurationWmiHelper(this.Domain, this.Username, this.Password, hostname, _logger,_localization);
				// The WMI helper gets the credentials and hostname itself instead of relying on
				// the file share impersonation.
				var wmiResult = await wmiHelper.ReadConfiguration(oldConfiguration);
				if (wmiResult.IsError)
				{
					return wmiResult;
				}

				oldConfiguration = wmiResult.Data;

				// The product version is read before the JOBS files because their reader needs it.
				var productVersion = await wmiHelper.GetDalrotiaProduct();
				if (productVersion.IsError)
				{
					return Result<AssetManagementDalrotiaConfigurationDTO>.FromResult(productVersion);
				}

				var ayConfigUpdJob = new DalrotiaConfigurationUpdJobIniGenerator(_localization, _logger);
				var jobsResult = ayConfigUpdJob.ReadConfiguration(System.IO.Path.Combine(baseCPath, @"ProgramData\Dalrotia\Antivirus\JOBS"),
					oldConfiguration, productVersion.Data);
				if (jobsResult.IsError)
				{
					return jobsResult;
				}

				oldConfiguration = jobsResult.Data;

				return Result<AssetManagementDalrotiaConfigurationDTO>.AsSuccess(oldConfiguration);
			}
		}

		public async Task<Result>
			UpdateDeviceConfiguration(string hostname,
			AssetManagementDalrotiaConfigurationDTO configuration)
		{
			// Ist es unser Lokaler Rechner ?
			var isLocalMachine = await Utility.IsLocalMachineAsync(hostname);

			var baseCPath = GetBasicCPath(hostname, isLocalMachine);


			using (var user = new RemoteImpersonatorBase())
			{
				// Impersinate Username und Domain
				if (!isLocalMachine)
				{
					var ris = user.Impersonate(Domain, Username, Password);
					if (ris.IsError)
					{
						return Result<AssetManagementDalrotiaConfigurationDTO>.FromResult(ris);
					}
				}

				// Ist der direkter Pfad (hostname\c$) auch erreichbar ?
				if (!isLocalMachine && !(await DirectoryExists(baseCPath, 20)))
				{
					return Result<AssetManagementDalrotiaConfigurationDTO>.AsError(_localization.GetLocalizedString("21513", "Die Administrative Freigabe c$ ist nicht erreichbar."));

				};

				var ayConfAvWin = new DalrotiaConfigurationAvWinIniGenerator(_localization, _logger);
				// CONFIG is written before JOBS; a failure in either stops before any WMI call, so
				// an error can leave CONFIG already changed.
				var configResult = ayConfAvWin.SaveConfiguration(configuration, System.IO.Path.Combine(baseCPath, @"ProgramData\Dalrotia\Antivirus\CONFIG"));
				if (configResult.IsError)
				{
					return configResult;
				}

				var ayConfigUpdJob = new DalrotiaConfigurationUpdJobIniGenerator(_localization, _logger);
				var jobsResult = ayConfigUpdJob.SaveConfiguration(configuration,
					System.IO.Path.Combine(baseCPath, @"ProgramData\Dalrotia\Antivirus\JOBS"));
				if (jobsResult.IsError)
				{
					return jobsResult;
				}

				var wmiHelper =
					new DalrotiaConfigurationWmiHelper(this.Domain, this.Username, this.Password, hostname, _logger,_localization);

				// The active configuration is set through WMI only after both ini folders have
				// been written.
				var activeConfigResult = await wmiHelper.SetActiveConfig();
				if (activeConfigResult.IsError)
				{
					return activeConfigResult;
				}

				var wmiPropertiesResult = await wmiHelper.SetOnlyWmiPropertiesByConfiguration(configuration);
				if (wmiPropertiesResult.IsError)
				{
					return wmiPropertiesResult;
				}

			}
			return Result.AsSuccess();
		}

	}
}
