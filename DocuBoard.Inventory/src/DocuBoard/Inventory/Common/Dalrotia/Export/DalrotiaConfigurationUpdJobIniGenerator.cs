/*
 * Reads and writes three settings in the CONFIG section (Interval, InetConnection,
 * StartMissedJobs) of updjob.avj files kept in version subfolders of a jobs directory.
 * ReadConfiguration builds one file's path, GetConfiguration drops '#' lines and parses the rest
 * as INI, and IniDataToConfiguration copies the values onto a DTO. SaveConfiguration walks the
 * version folders, parses each existing file again and overwrites only those three keys through
 * CreateIniFile, so other keys and sections are kept. Failures come back as Result values, not as
 * thrown exceptions.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Bradefen.Interfaces.Dalrotia;
using TaldaLia.Bradefen.WebServices.Entities.Dalrotia;
using DocuBoard.Common.Helper;
using DocuBoard.Inventory.Interfaces;
using IniParser;
using IniParser.Model;

namespace DocuBoard.Inventory.Common.Dalrotia.Export
{
    /// <summary>
    ///     Imports the dalrotia jobs configuration from the ini file into the intern config
    ///     and creates dalrotia ini file from the intern config
    /// </summary>
    public class DalrotiaConfigurationUpdJobIniGenerator
    {
        private readonly IBradefenLocalization _localization;
        private readonly IInventoryLogger _logger;

        public const string IniFileName = "updjob.avj";
        public DalrotiaConfigurationUpdJobIniGenerator(IBradefenLocalization localization, IInventoryLogger logger)
        {
            _localization = localization;
            _logger = logger;
        }

        /// <summary>
        /// Read the configuration from the intern ini file 'updjob.avj' in the path <paramref name="jobsPath" />/<paramref name="dalrotiaVersion" />.
        /// </summary>
        /// <param name="jobsPath"></param>
        /// <returns></returns>
        public Result<AssetManagementDalrotiaConfigurationDTO> ReadConfiguration(string jobsPath, AssetManagementDalrotiaConfigurationDTO configuration, DalrotiaProductVersionEnum dalrotiaVersion)
        {
            try
            {
                var jobsPathVersion = Path.Combine(jobsPath, $"{(int)dalrotiaVersion}", IniFileName);
                var result = GetConfiguration(jobsPathVersion);
                if (result.IsError)
                {
                    // Passes the read or parse error on as a result of the DTO type.
                    return Result<AssetManagementDalrotiaConfigurationDTO>.FromResult(result);
                }

                // The given configuration is changed in place and returned; only a null argument
                // produces a new instance.
                var updateConfiguration = IniDataToConfiguration(result.Data, configuration);
                return Result<AssetManagementDalrotiaConfigurationDTO>.AsSuccess(updateConfiguration);
            }
            catch (Exception ex)
            {
                // Also catches conversion errors from IniDataToConfiguration, such as a
                // non-numeric Interval value.
                return Result<AssetManagementDalrotiaConfigurationDTO>.AsError($"{_localization.GetLocalizedString("21521", "Fehler beim Laden der Ini-File:")}:\n{ex.Message}");
            }
        }

        /// <summary>
        /// Parse ini file delete any line starting with # (used as comment)
        /// </summary>
        /// <param name="iniFilePath"></param>
        /// <returns></returns>
        private Result<IniData> GetConfiguration(string iniFilePath)
        {
            try
            {
                // A missing file is logged and returned as an error result; nothing is thrown.
                if (!File.Exists(iniFilePath))
                {
                    _logger.Error($"Error read dalrotia jobs for {iniFilePath}");
                    return Result<IniData>.AsError(_localization.GetLocalizedString("21511", "Fehler beim auslesen der Jobs. Die Datei konnte nicht gefunden werden"));
                }
                
                var lines = File.ReadAllLines(iniFilePath);
                var sb = new StringBuilder();
                // Only lines whose very first character is '#' are removed; indented '#' lines
                // still reach the parser.
                foreach (var line in lines.Where(x => !x.StartsWith("#")))
                {
                    sb.AppendLine(line);
                }

                // Parses the filtered text in memory, not the file on disk.
                var configurationData = new FileIniDataParser().Parser.Parse(sb.ToString());
                return Result<IniData>.AsSuccess(configurationData);
            }
            catch (Exception ex)
            {
                return Result<IniData>.FromException(ex);
            }
        }

        /// <summary>
        ///     Create ini updjob file
        /// </summary>
        /// <param name="configuration"></param>
        public Result SaveConfiguration(AssetManagementDalrotiaConfigurationDTO configuration, string jobsPath)
        {
            try
            {
                var parser = new FileIniDataParser();
                // Every immediate subdirectory counts as a version folder, whatever its name. A
                // missing jobsPath throws here, and the catch below turns that into an error.
                var directories = Directory.GetDirectories(jobsPath);
                
                foreach (var dalrotiaVersionPath in directories)
                {
                    var jobPath = Path.Combine(dalrotiaVersionPath, IniFileName);
                    // Folders without the file are skipped; no new file is created in them.
                    if (!File.Exists(jobPath))
                    {
                        continue;
                    }

                    var oldData = GetConfiguration(jobPath);
                    if (oldData.IsError)
                    {
                        _logger.Error(oldData.Message, oldData.Exception);
                        // One unreadable file is logged and skipped, and the remaining folders are
                        // still processed.
                        continue;
                    }

                    var data = CreateIniFile(configuration, oldData.Data);
                    // Writes UTF-16 text. The '#' lines removed before parsing are not written
                    // back. An exception here stops the loop, and files already written in earlier
                    // folders stay changed.
                    parser.WriteFile(jobPath, data, Encoding.Unicode);
                }

                return Result.AsSuccess();
            }
            catch (Exception ex)
            {
                return Result.AsError($"{_localization.GetLocalizedString("16244", "Fehler beim Erstellen der Ini-File:\n")}{ex.Message}");
            }
        }

        /// <summary>
        ///     Converts ini file settings in a type-safe form
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private AssetManagementDalrotiaConfigurationDTO IniDataToConfiguration(IniData data, AssetManagementDalrotiaConfigurationDTO configuration)
        {
            configuration = configuration ?? new AssetManagementDalrotiaConfigurationDTO();
            // An absent key falls back to the default in the code: Interval=30 gives 30 minutes,
            // and no Interval gives 15. For the flags, any non-zero integer means true, so "2"
            // gives true.
            configuration.UpdateInterval = TimeSpan.FromMinutes(Convert.ToInt32(data["CONFIG"]["Interval"] ?? "15"));
            configuration.UpdateInetConnection = Convert.ToBoolean(Convert.ToInt32(data["CONFIG"]["InetConnection"] ?? "1"));
            configuration.UpdateStartMissedJobs = Convert.ToBoolean(Convert.ToInt32(data["CONFIG"]["StartMissedJobs"] ?? "1"));

            return configuration;
        }

        /// <summary>
        ///     Convert intern configuration into an IniData object
        /// </summary>
        /// <returns></returns>
        private IniData CreateIniFile(AssetManagementDalrotiaConfigurationDTO configuration, IniData oldIniData = null)
        {
            var data = oldIniData ?? new IniData();
            // Convert.ToInt32 rounds to the nearest whole minute, with ties going to the even
            // number: 90 seconds (1.5) is written as 2, and 2.5 minutes is written as 2. Any
            // seconds below that are lost.
            data["CONFIG"]["Interval"] = Convert.ToInt32(configuration.UpdateInterval.TotalMinutes).ToString();
            data["CONFIG"]["InetConnection"] = configuration.UpdateInetConnection ? "1" : "0";
            data["CONFIG"]["StartMissedJobs"] = configuration.UpdateStartMissedJobs ? "1" : "0";

            return data;
        }
    }
}
