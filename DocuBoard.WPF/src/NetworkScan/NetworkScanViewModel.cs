using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows;
using System.Xml.Serialization;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.NMap;
using DocuBoard.BL.Database.Contracts;
using DocuBoard.Contracts.Bradefen.NMap;
using DocuBoard.Contracts.ExchangeServer.DataObjects;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NetworkScan.NMapScan;
using Microsoft.Win32;
using Simple.DotNMap;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.NetworkScan
{
    /// <summary>
    /// Network scan of a customer: shows the hosts of earlier scans and runs nmap over an IP range,
    /// showing its output and saving the hosts and ports it found.
    /// </summary>
    public class NetworkScanViewModel : Screen
    {
        private readonly ILocalInformationStorageService _localInformationStorageService;
        private readonly IAssetManagementNetworkScanService _networkScanService;
        private readonly IMessageManager _messageManager;
        private int _customerI3D;
        private string _ipFrom;
        private string _ipTo;
        private int _speed = 3;
        private int _intensity = 7;
        private bool _doPortScan;
        private string _ports;
        private string _output;
        private bool _isScanning;

        public NetworkScanViewModel(ILocalInformationStorageService localInformationStorageService, IAssetManagementNetworkScanService networkScanService, IMessageManager messageManager)
        {
            _localInformationStorageService = localInformationStorageService;
            _networkScanService = networkScanService;
            _messageManager = messageManager;
            FillLists();
        }

        public BindableCollection<NetworkScanOption> Options { get; } = new BindableCollection<NetworkScanOption>();

        public BindableCollection<AssetManagementNetworkScanHostDTO> Hosts { get; } = new BindableCollection<AssetManagementNetworkScanHostDTO>();

        public string IpFrom
        {
            get => _ipFrom;
            set
            {
                Set(ref _ipFrom, value);
                NotifyOfPropertyChange(() => CanStartScan);
            }
        }

        public string IpTo
        {
            get => _ipTo;
            set => Set(ref _ipTo, value);
        }

        /// <summary>
        /// nmap timing template, 0 (slowest) to 5 (fastest).
        /// </summary>
        public int Speed
        {
            get => _speed;
            set => Set(ref _speed, value);
        }

        /// <summary>
        /// nmap version-detection intensity, 0 to 9; used with the port scan only.
        /// </summary>
        public int Intensity
        {
            get => _intensity;
            set => Set(ref _intensity, value);
        }

        public bool DoPortScan
        {
            get => _doPortScan;
            set => Set(ref _doPortScan, value);
        }

        /// <summary>
        /// Further ports in nmap's -p form, e.g. "22,80,8000-8100".
        /// </summary>
        public string Ports
        {
            get => _ports;
            set => Set(ref _ports, value);
        }

        public string Output
        {
            get => _output;
            set => Set(ref _output, value);
        }

        public bool IsScanning
        {
            get => _isScanning;
            set
            {
                Set(ref _isScanning, value);
                NotifyOfPropertyChange(() => CanStartScan);
            }
        }

        public bool CanStartScan => !IsScanning && !string.IsNullOrWhiteSpace(IpFrom);

        public async Task Initialize(int customerI3D)
        {
            _customerI3D = customerI3D;
            await LoadHosts();
        }

        private async Task LoadHosts()
        {
            var result = await _networkScanService.GetAssetmanagementNSHost(new AssetManagementNetworkScanHostFilter
            {
                CustomerI3DList = new List<int> { _customerI3D }
            });
            if (result.IsError)
            {
                _messageManager.ShowError(result.Message);
                return;
            }

            Hosts.Clear();
            Hosts.AddRange(result.Data);
        }

        private void FillLists()
        {
            Options.Add(new NetworkScanOption(LocalizedStrings.NetworkScanViewModel_FillLists_AggressiverScan, "-A"));
            Options.Add(new NetworkScanOption(LocalizedStrings.NetworkScanViewModel_FillLists_BetriebssystemErmitteln, "-O"));
            Options.Add(new NetworkScanOption(LocalizedStrings.NetworkScanViewModel_FillLists_PortServiceErmitteln, "-sV"));
            Options.Add(new NetworkScanOption(LocalizedStrings.NetworkScanViewModel_FillLists_MitPingenScannen, "-PE"));
            Options.Add(new NetworkScanOption(LocalizedStrings.NetworkScanViewModel_FillLists_IPProtokoll, "-sO"));
            Options.Add(new NetworkScanOption(LocalizedStrings.NetworkScanViewModel_FillLists_SCTPInitScan, "-sY"));
            Options.Add(new NetworkScanOption(LocalizedStrings.NetworkScanViewModel_FillLists_PaketeFragmentierenDeaktiviertZombiePingUndSCTP, "-f"));
            Options.Add(new NetworkScanOption(LocalizedStrings.NetworkScanViewModel_FillLists_BogusChecksummeBenutzen, "--badsum"));
            Options.Add(new NetworkScanOption(LocalizedStrings.NetworkScanViewModel_FillLists_ZufälligeHostErmittlungBenutzen, "--randomize-hosts"));
        }

        /// <summary>
        /// Runs nmap over the range From..To (To empty: the one address), writes its XML to a
        /// temporary file, saves what it found for the customer and reloads the host list.
        /// </summary>
        public async Task StartScan()
        {
            var nmapPath = CheckIfNMapIsInstalled();
            if (nmapPath == null)
                return;

            IsScanning = true;
            var targetFile = Path.GetTempFileName();
            var xmlFile = Path.GetTempFileName();
            try
            {
                File.WriteAllLines(targetFile, GetAddresses());

                var arguments = Options.Where(x => x.IsChecked).Select(x => x.Argument).ToList();
                arguments.Add("-T" + Speed);
                if (DoPortScan)
                {
                    if (!string.IsNullOrWhiteSpace(Ports))
                        arguments.Add("-p " + Ports.Replace(" ", string.Empty));
                    arguments.Add("--version-intensity " + Intensity);
                }
                else
                {
                    arguments.Add("-sn");
                }
                arguments.Add($"-iL \"{targetFile}\"");
                arguments.Add($"-oX \"{xmlFile}\"");

                Output = string.Empty;
                if (!await RunNmap(nmapPath, string.Join(" ", arguments)))
                    return;

                nmaprun run;
                using (var stream = File.OpenRead(xmlFile))
                {
                    run = (nmaprun)new XmlSerializer(typeof(nmaprun)).Deserialize(stream);
                }

                var result = await new NetworkScanSaveService().SaveNmapData(run, _customerI3D);
                if (result.IsError)
                {
                    _messageManager.ShowError(result.Message);
                    return;
                }

                await LoadHosts();
            }
            finally
            {
                File.Delete(targetFile);
                File.Delete(xmlFile);
                IsScanning = false;
            }
        }

        private IEnumerable<string> GetAddresses()
        {
            if (string.IsNullOrWhiteSpace(IpTo))
                return new[] { IpFrom.Trim() };

            uint from = ToNumber(IPAddress.Parse(IpFrom.Trim()));
            uint to = ToNumber(IPAddress.Parse(IpTo.Trim()));
            var addresses = new List<string>();
            for (uint i = from; i <= to && i >= from; i++)
            {
                addresses.Add(new IPAddress(new[] { (byte)(i >> 24), (byte)(i >> 16), (byte)(i >> 8), (byte)i }).ToString());
            }
            return addresses;
        }

        private static uint ToNumber(IPAddress address)
        {
            var bytes = address.GetAddressBytes();
            return (uint)bytes[0] << 24 | (uint)bytes[1] << 16 | (uint)bytes[2] << 8 | bytes[3];
        }

        /// <summary>
        /// The stored path, else nmap in its default folder, else the user picks nmap.exe; the
        /// path found is stored. Null when nmap is not there.
        /// </summary>
        private string CheckIfNMapIsInstalled()
        {
            var nmapPath = _localInformationStorageService.LoadLocalInformation<NMapPathDTO>();
            if (!string.IsNullOrEmpty(nmapPath.Path) && File.Exists(nmapPath.Path))
                return nmapPath.Path;

            var defaultPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "Nmap", "nmap.exe");
            if (!File.Exists(defaultPath))
            {
                if (_messageManager.Show(LocalizedStrings.NetworkScanViewModel_CheckIfNMapIsInstalled_HabenSieNMapBereitsInstalliert, string.Empty, MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                {
                    _messageManager.Show(LocalizedStrings.NetworkScanViewModel_CheckIfNMapIsInstalled_NMapIstNichtInstalliertMehrInfosUnterHttpsZenvirixDePortscannerEinrichten);
                    return null;
                }

                var dialog = new OpenFileDialog { Title = LocalizedStrings.NetworkScanViewModel_CheckIfNMapIsInstalled_BitteWählenSieDieNMapExeAus, Filter = "nmap.exe|nmap.exe" };
                if (dialog.ShowDialog() != true)
                {
                    _messageManager.Show(LocalizedStrings.NetworkScanViewModel_CheckIfNMapIsInstalled_NMapWurdeNichtAusgewählt);
                    return null;
                }
                defaultPath = dialog.FileName;
            }

            nmapPath.Path = defaultPath;
            _localInformationStorageService.SaveLocalInformation(nmapPath);
            return defaultPath;
        }

        /// <summary>
        /// Runs nmap and appends each output line to Output; false when nmap.exe is missing.
        /// </summary>
        private async Task<bool> RunNmap(string nmapPath, string arguments)
        {
            if (!File.Exists(nmapPath))
            {
                _messageManager.ShowError(LocalizedStrings.NetworkScanViewModel_RunNmap_NMAPExeNichtGefunden);
                return false;
            }

            using (var process = new Process
            {
                StartInfo = new ProcessStartInfo(nmapPath, arguments)
                {
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                }
            })
            {
                DataReceivedEventHandler append = (s, e) =>
                {
                    if (e.Data != null)
                        Execute.OnUIThread(() => Output += e.Data + Environment.NewLine);
                };
                process.OutputDataReceived += append;
                process.ErrorDataReceived += append;
                process.Start();
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                await Task.Run(() => process.WaitForExit());
            }
            return true;
        }
    }
}
