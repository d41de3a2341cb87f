using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Common.Helper;
using DocuBoard.Logging;
using Renci.SshNet;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace DocuBoard.BL.LinuxSystem
{
    /// <summary>
    /// Reads a Linux machine's device, operating system and processor information over SSH, like
    /// MacOXHelper does for Macs. The root login is kept for commands that need it; these do not.
    /// </summary>
    public class LinuxHelper
    {
        private const string DeviceClassLinux = "Linux";

        private readonly string _hostnameOrIpAddress;
        private readonly string _userName;
        private readonly string _password;
        private readonly string _rootUserName;
        private readonly string _rootPassword;

        public LinuxHelper(string hostnameOrIpAddress, string userName, string password, string rootUserName, string rootPassword)
        {
            _hostnameOrIpAddress = hostnameOrIpAddress;
            _userName = userName;
            _password = password;
            _rootUserName = rootUserName;
            _rootPassword = rootPassword;
        }

        public Task<Result<AssetManagementWMIInformationDTO>> GetLinuxMachineDetails(CancellationToken token)
        {
            return Task.Run(() =>
            {
                try
                {
                    using (var client = new SshClient(_hostnameOrIpAddress, _userName, _password))
                    {
                        client.Connect();
                        token.ThrowIfCancellationRequested();
                        string hostname = client.RunCommand("hostname").Result.Trim();
                        string fqdn = client.RunCommand("hostname -f").Result.Trim();
                        Dictionary<string, string> osRelease = ReadKeyValues(client.RunCommand("cat /etc/os-release").Result, '=');
                        string architecture = client.RunCommand("uname -m").Result.Trim();
                        string kernel = client.RunCommand("uname -r").Result.Trim();
                        List<Dictionary<string, string>> cpus = client.RunCommand("cat /proc/cpuinfo").Result
                            .Split(new[] { "\n\n" }, StringSplitOptions.RemoveEmptyEntries)
                            .Select(block => ReadKeyValues(block, ':')).ToList();
                        token.ThrowIfCancellationRequested();

                        var cpu = cpus.FirstOrDefault() ?? new Dictionary<string, string>();
                        return Result<AssetManagementWMIInformationDTO>.AsSuccess(new AssetManagementWMIInformationDTO
                        {
                            AssetManagementDeviceDTO = new[]
                            {
                                new AssetManagementDeviceDTO
                                {
                                    DeviceClass = DeviceClassLinux,
                                    ShortName = hostname,
                                    LongName = string.IsNullOrEmpty(fqdn) ? hostname : fqdn
                                }
                            },
                            AssetManagementOSDTO = new List<AssetManagementOSDTO>
                            {
                                new AssetManagementOSDTO
                                {
                                    ReportedOS = Value(osRelease, "PRETTY_NAME") ?? Value(osRelease, "NAME"),
                                    Version = Value(osRelease, "VERSION_ID") ?? kernel,
                                    OSArchitecture = architecture,
                                    Publisher = Value(osRelease, "ID")
                                }
                            },
                            AssetManagementProcessorDTO = new List<AssetManagementProcessorDTO>
                            {
                                new AssetManagementProcessorDTO
                                {
                                    Name = Value(cpu, "model name"),
                                    Architecture = architecture,
                                    NumberOfCores = int.TryParse(Value(cpu, "cpu cores"), out var cores) ? cores : cpus.Count,
                                    SystemName = hostname
                                }
                            }
                        });
                    }
                }
                catch (Exception ex)
                {
                    DocuBoardLogging.DocuBoardBllLogger.Error($"Error while reading the Linux machine {_hostnameOrIpAddress}: {ex.Message}", ex);
                    return Result<AssetManagementWMIInformationDTO>.FromException(ex);
                }
            });
        }

        private static Dictionary<string, string> ReadKeyValues(string text, char separator)
        {
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string line in text.Split('\n'))
            {
                int index = line.IndexOf(separator);
                if (index > 0 && !values.ContainsKey(line.Substring(0, index).Trim()))
                {
                    values[line.Substring(0, index).Trim()] = line.Substring(index + 1).Trim().Trim('"');
                }
            }
            return values;
        }

        private static string Value(Dictionary<string, string> values, string key) =>
            values.TryGetValue(key, out var value) && value.Length > 0 ? value : null;
    }
}
