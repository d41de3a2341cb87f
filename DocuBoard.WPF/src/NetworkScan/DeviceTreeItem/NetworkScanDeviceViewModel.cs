/*
 * Loads the network-scan result for one device and turns it into bindable data for display.
 * `Initialize` looks up the scanned host for the given device id and optional GUID. If no host is
 * found, it sets an explanatory message and stops. Otherwise it fetches that host's ports and
 * builds open and closed totals plus per-service groups of open ports. Last, it re-sorts the port
 * list by number. Until `Initialize` has found a host, `Ports` and both summary collections stay
 * null. Every property raises a change notification only when its value actually changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Interfaces;
using TaldaLia.Bradefen.WebServices.Entities.NMap;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.NMap;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.NetworkScan.DeviceTreeItem.Entities;

// ReSharper disable once CheckNamespace
namespace DocuBoard.WPF.Views.NetworkScan.DeviceTreeItem
{
    public class NetworkScanDeviceViewModel : Screen
    {
        private ObservableCollection<AssetManagementNetworkScanPortDTO> _ports;
        private AssetManagementNetworkScanHostDTO _host;
        private readonly IAssetManagementNetworkScanService _assetManagementNetworkScanService;
        private ObservableCollection<NetworkScanPortSummary> _portSummaries;
        private string _osText;
        private ObservableCollection<NetworkScanPortSummary> _portSummariesCategory;
        private bool _hasOpenPorts;
        private bool _hasScanned;

        public NetworkScanDeviceViewModel(IAssetManagementNetworkScanService assetManagementNetworkScanService)
        {
            _assetManagementNetworkScanService = assetManagementNetworkScanService;
        }

        public async Task Initialize(int deviceId, BradefenObjectKindNumeric deviceType, Guid? deviceGuid = null)
        {
            // `HasScanned` is set true before the lookup. It goes back to false only when the
            // query returns no host.
            this.HasScanned = true;

            var filter = new AssetManagementNetworkScanHostFilter()
            {
                DeviceType = deviceType,
                DeviceIdList = new List<int>(){ deviceId },
                DeviceGuidList = deviceGuid == null ? new List<Guid>() : new List<Guid>(){ deviceGuid.Value }
            };
            
            var host = await _assetManagementNetworkScanService.GetAssetmanagementNSHost(filter);
            // On this early return, `Host`, `Ports` and both summary collections keep their
            // previous values, which are null on a fresh instance.
            if (host.Data.Count == 0)
            {
                this.HasScanned = false;
                this.OsText = LocalizedStrings.FürDiesesGerätWurdeNochKeinNetzwerkscanDurchgeführt;
                return;
            }

            // If several hosts match, only the first one is used.
            this.Host = host.Data.FirstOrDefault();

            var portFilter = new AssetManagementNetworkScanPortFilter
            {
                HostI3DList = new List<int>
                {
                    this.Host.I3D
                }
            };

            var result = await _assetManagementNetworkScanService.GetAssetmanagementNSPort(portFilter);
            // `OsText` is only assigned when the host reports a non-blank OS. Otherwise it keeps
            // whatever it held before.
            if (!string.IsNullOrWhiteSpace(Host.OS))
            {
                this.OsText = LocalizedStrings.ErmitteltesBetriebssystem + Host.OS;
            }

            this.Ports = new ObservableCollection<AssetManagementNetworkScanPortDTO>();
            foreach (var it in result.Data)
            {
                this.Ports.Add(it);
            }

            // Ports with any status other than Open or Closed fall into neither summary. For
            // example, statuses Open, Open, Closed and one other give an open count of 2 and a
            // closed count of 1.
            var openPorts = Ports.Where(x => x.Status == AssetManagementNetworkScanStatus.Open).ToList();
            var openPortSummary = new NetworkScanPortSummary
            {
                Ports = openPorts,
                Status = LocalizedStrings.LinuxDeviceDashboardViewModel_LoadHost_Offen,
                PortCount = openPorts.Count,
                Color = BradefenThemes.GlobalGreenColor
            };

            var closedPorts = Ports.Where(x => x.Status == AssetManagementNetworkScanStatus.Closed).ToList();
            var closedPortSummary = new NetworkScanPortSummary()
            {
                Ports = closedPorts,
                Status = LocalizedStrings.LinuxDeviceDashboardViewModel_LoadHost_Geschlossen,
                PortCount = closedPorts.Count,
                Color = BradefenThemes.GlobalRedColor
            };

            // The closed summary is listed first and the open summary second.
            this.PortSummaries = new ObservableCollection<NetworkScanPortSummary>
            {
                closedPortSummary,
                openPortSummary
            };

            // Each open port's service name becomes one category. For example, open ports 22
            // "ssh", 80 "http" and 8080 "http", plus a closed 443 "https", give two entries: "ssh"
            // with count 1 and "http" with count 2. Categories are ordered by each service's first
            // appearance and get no `Color`.
            this.PortSummariesCategory = new ObservableCollection<NetworkScanPortSummary>();
            foreach (var port in Ports.ToArray())
            {
                // Only open ports pass this check, so every entry has at least one open port.
                if (port.Status == AssetManagementNetworkScanStatus.Open)
                {
                    // The `Any` check compares each category's `Status` to the service name. This
                    // means a service's first open port creates its entry and later ports of that
                    // service are skipped.
                    if (!PortSummariesCategory.Any(x => x.Status == port.Service))
                    {
                        var summary = new NetworkScanPortSummary();
                        summary.Status = port.Service;
                        summary.Ports = Ports
                            .Where(x => x.Service == summary.Status && x.Status == AssetManagementNetworkScanStatus.Open).ToList();
                    
                        summary.PortCount = summary.Ports.Count;
                    
                        PortSummariesCategory.Add(summary);
                        // `HasOpenPorts` is only ever set to true inside `Initialize`, once at
                        // least one category exists.
                        HasOpenPorts = true;
                    }
                }
            }
            
            // A new collection replaces the old one, so the sort raises a `Ports` change
            // notification. For example, ports 443, 22 and 80 end up as 22, 80, 443. The summary
            // lists keep the order in which the service returned the ports.
            this.Ports = new ObservableCollection<AssetManagementNetworkScanPortDTO>(Ports.OrderBy(x => x.Port).ToList());
        }

        /// <summary>
        /// The same pattern holds for each property below: an equal value returns early, so no
        /// notification is raised. For the collection and host properties, `Equals` falls back to
        /// the type's own equality. For `ObservableCollection`, that is reference equality.
        /// </summary>
        public bool HasScanned
        {
            get => _hasScanned;
            set
            {
                if (value == _hasScanned)
                {
                    return;
                }

                _hasScanned = value;
                NotifyOfPropertyChange(nameof(HasScanned));
            }
        }
        
        public bool HasOpenPorts
        {
            get => _hasOpenPorts;
            set
            {
                if (value == _hasOpenPorts)
                {
                    return;
                }

                _hasOpenPorts = value;
                NotifyOfPropertyChange(nameof(HasOpenPorts));
            }
        }
        
        public string OsText
        {
            get => _osText;
            set
            {
                if (value == _osText)
                {
                    return;
                }

                _osText = value;
                NotifyOfPropertyChange(nameof(OsText));
            }
        }
        
        /// <summary>
        /// Holds the per-service groups of open ports built in `Initialize`.
        /// </summary>
        public ObservableCollection<NetworkScanPortSummary> PortSummariesCategory
        {
            get => _portSummariesCategory;
            set
            {
                if (Equals(value, _portSummariesCategory))
                {
                    return;
                }

                _portSummariesCategory = value;
                NotifyOfPropertyChange(nameof(PortSummariesCategory));
            }
        }
        
        /// <summary>
        /// Holds exactly two entries after a successful `Initialize`: the closed summary, then the
        /// open summary.
        /// </summary>
        public ObservableCollection<NetworkScanPortSummary> PortSummaries
        {
            get => _portSummaries;
            set
            {
                if (Equals(value, _portSummaries))
                {
                    return;
                }

                _portSummaries = value;
                NotifyOfPropertyChange(nameof(PortSummaries));
            }
        }
        
        public AssetManagementNetworkScanHostDTO Host
        {
            get => _host;
            set
            {
                if (Equals(value, _host))
                {
                    return;
                }

                _host = value;
                NotifyOfPropertyChange(nameof(Host));
            }
        }
        
        /// <summary>
        /// Holds the fetched ports, sorted ascending by port number once `Initialize` finishes.
        /// </summary>
        public ObservableCollection<AssetManagementNetworkScanPortDTO> Ports
        {
            get => _ports;
            set
            {
                if (Equals(value, _ports))
                {
                    return;
                }

                _ports = value;
                NotifyOfPropertyChange(nameof(Ports));
            }
        }
    }
}
