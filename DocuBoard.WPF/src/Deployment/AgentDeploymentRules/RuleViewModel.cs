/*
 * Edits one agent deployment rule. The constructor copies the rule record, its proxy setting and
 * its devices into properties that raise change notifications, and GetUpdatedModel writes them
 * back into the same record. HasChanges is set through PropertyChanged and the Devices collection
 * events, whose handlers are attached only after loading; UpdateAfterSave takes the saved id and
 * devices and clears the flag. Choosing a customer site or a rule kind recomputes WarningMessage
 * from the credentials stored for the selected site.
 */
using System.Collections.Generic;
using System.Linq;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.ZenvirixAgent;
using TaldaLia.Bradefen.WebServices.Entities.Sales.Customers;
using Bradefen.Core;
using Bradefen.Core.Extensions;
using Bradefen.Core.Mvvm;
using Bradefen.Data.WebServices.DocuBoard.Misc;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Interfaces.Monitoring.AssetManagement;
using Bradefen.Interfaces.ZenvirixAgent;
using DocuBoard.Common.Helper;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.Deployment.AgentDeploymentRules
{
    public class RuleViewModel : PropertyChangedBase
    {
        private readonly ZenvirixAgentDeploymentRuleDTO _model;
        /// <summary>
        /// Credentials of all sites; UpdateWarningMessage filters them down to the selected site.
        /// </summary>
        private readonly List<AssetManagementCustomerSiteCredentialDTO> _allCustomerSiteCredentials;
        /// <summary>
        /// Only changes to these property names set HasChanges. SelectedDevice, WarningMessage and
        /// HasChanges are left out, so selecting a device or recomputing the warning does not count
        /// as an edit. A new editable property must be added here to be tracked.
        /// </summary>
        private readonly List<string> _changingProperties = new List<string>() 
        {
            nameof(SelectedCustomerSite),
            nameof(Name),
            nameof(IsDeactivated),
            nameof(Kind),
            nameof(IPRangeStart),
            nameof(IPRangeEnd),
            nameof(ActiveDirectoryParentOU),
            nameof(UseProxy),
            nameof(ProxyUrl),
            nameof(ProxyPort),
            nameof(BypassOnLocal),
            nameof(UseDefaultCredentials),
            nameof(ProxyDomain),
            nameof(ProxyUsername),
            nameof(ProxyPassword)
        };

        /// <summary>
        /// The first entry is a no-site placeholder with id 0, followed by the sites that can be
        /// chosen.
        /// </summary>
        public BradefenObservableCollection<CustomerSiteDTO> CustomerSites { get; }
        private CustomerSiteDTO _selectedCustomerSite;
        public CustomerSiteDTO SelectedCustomerSite
        {
            get => _selectedCustomerSite;
            set
            {
                // Set returns true only when the value really changed, so the warning is
                // recomputed only on a real change.
                if (Set(ref _selectedCustomerSite, value))
                {
                    UpdateWarningMessage();
                }
            }
        }
        
        private string _name;
        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        private bool _isDeactivated;
        public bool IsDeactivated
        {
            get => _isDeactivated;
            set => Set(ref _isDeactivated, value);
        }

        private ZenvirixAgentDeploymentRuleKind _kind;

        public ZenvirixAgentDeploymentRuleKind Kind
        {
            get => _kind;
            set
            {
                if (Set(ref _kind, value))
                {
                    UpdateWarningMessage();
                }
            }
        }

        /// <summary>
        /// An empty string means there is no warning to show.
        /// </summary>
        private string _warningMessage;

        public string WarningMessage
        {
            get => _warningMessage;
            private set => Set(ref _warningMessage, value);
        }

        private string _IPRangeStart;
        public string IPRangeStart
        {
            get => _IPRangeStart;
            set => Set(ref _IPRangeStart, value);
        }

        private string _IPRangeEnd;
        public string IPRangeEnd
        {
            get => _IPRangeEnd;
            set => Set(ref _IPRangeEnd, value);
        }

        private string _activeDirectoryParentOU;
        public string ActiveDirectoryParentOU
        {
            get => _activeDirectoryParentOU;
            set => Set(ref _activeDirectoryParentOU, value);
        }

        private bool _useProxy;
        public bool UseProxy
        {
            get => _useProxy;
            set => Set(ref _useProxy, value);
        }

        private string _proxyUrl;

        public string ProxyUrl
        {
            get => _proxyUrl;
            set => Set(ref _proxyUrl, value);
        }

        private string _proxyPort;

        /// <summary>
        /// The port is kept as text and copied to and from the proxy setting without parsing.
        /// </summary>
        public string ProxyPort
        {
            get => _proxyPort;
            set => Set(ref _proxyPort, value);
        }

        private bool _bypassOnLocal;

        public bool BypassOnLocal
        {
            get => _bypassOnLocal;
            set => Set(ref _bypassOnLocal, value);
        }

        private bool _useDefaultCredentials;

        public bool UseDefaultCredentials
        {
            get => _useDefaultCredentials;
            set => Set(ref _useDefaultCredentials, value);
        }

        private string _proxyDomain;

        public string ProxyDomain
        {
            get => _proxyDomain;
            set => Set(ref _proxyDomain, value);
        }

        private string _proxyUsername;

        public string ProxyUsername
        {
            get => _proxyUsername;
            set => Set(ref _proxyUsername, value);
        }

        /// <summary>
        /// Holds the decrypted password; it is encrypted again only in GetUpdatedModel.
        /// </summary>
        private string _proxyPassword;

        public string ProxyPassword
        {
            get => _proxyPassword;
            set => Set(ref _proxyPassword, value);
        }

        public BradefenObservableCollection<DeviceViewModel> Devices { get; }

        private DeviceViewModel _selectedDevice;

        public DeviceViewModel SelectedDevice
        {
            get => _selectedDevice;
            set => Set(ref _selectedDevice, value);
        }

        private bool _hasChanges;

        public bool HasChanges
        {
            get => _hasChanges;
            private set => Set(ref _hasChanges, value);
        }

        public RuleViewModel(ZenvirixAgentDeploymentRuleDTO model, List<CustomerSiteDTO> allCustomerSites, List<AssetManagementCustomerSiteCredentialDTO> allCustomerSiteCredentials)
        {
            Guard.NotNull(model, nameof(model));
            Guard.NotNull(allCustomerSites, nameof(allCustomerSites));
            Guard.NotNull(allCustomerSiteCredentials, nameof(allCustomerSiteCredentials));

            _model = model;
            _allCustomerSiteCredentials = allCustomerSiteCredentials;

            // The rule's own site id is passed so that its site stays in the list even when it is
            // deleted.
            CustomerSites = new BradefenObservableCollection<CustomerSiteDTO>(GetCustomerSites(allCustomerSites, _model.CustomerSiteI3D));
            
            // A rule without a site has a null id, which GetValueOrDefault turns into 0, so the
            // placeholder is selected. GetCustomerSites always adds an entry with the rule's site
            // id, so this finds a site.
            SelectedCustomerSite = CustomerSites.FirstOrDefault(f => f.I3D == _model.CustomerSiteI3D.GetValueOrDefault());
            Name = _model.Name;
            IsDeactivated = _model.IsDeactivated;
            // Kind is set after SelectedCustomerSite because a changed Kind recomputes the
            // warning, and that reads SelectedCustomerSite.
            Kind = _model.Kind;
            
            // A stored proxy setting is what turns UseProxy on; without one, the proxy fields keep
            // their defaults.
            if (_model.ProxySetting != null)
            {
                UseProxy = true;
                ProxyUrl = _model.ProxySetting.Url;
                ProxyPort = _model.ProxySetting.Port; 
                BypassOnLocal = _model.ProxySetting.BypassOnLocal;
                UseDefaultCredentials = _model.ProxySetting.UseDefaultCredentials;
                ProxyDomain = _model.ProxySetting.Domain;
                ProxyUsername = _model.ProxySetting.Username;
                // Stored passwords are encrypted; a blank stored value becomes an empty string and
                // is not decrypted.
                ProxyPassword = !string.IsNullOrWhiteSpace(_model.ProxySetting.Password) ? StringCipher.Decrypt(_model.ProxySetting.Password) : string.Empty;
            }
            IPRangeStart = _model.IPRangeStart;
            IPRangeEnd = _model.IPRangeEnd;
            ActiveDirectoryParentOU = _model.ActiveDirectoryParentOU;
            
            // A null device list gives an empty collection.
            Devices = new BradefenObservableCollection<DeviceViewModel>(_model.Devices.EmptyIfNull().Select(f => new DeviceViewModel(f)));
            SelectedDevice = Devices.FirstOrDefault();
            
            // A record with id 0 has not been saved yet, so it starts as changed.
            HasChanges = model.I3D == 0;
            
            // The handlers are attached last, so the assignments above do not set HasChanges.
            PropertyChanged += RuleViewModel_PropertyChanged;
            Devices.ItemAdded += Devices_ItemAdded;
            Devices.ItemRemoved += Devices_ItemRemoved;
            Devices.ItemPropertyChanged += Devices_ItemPropertyChanged;
        }

        public ZenvirixAgentDeploymentRuleDTO GetUpdatedModel()
        {
            // Both the placeholder and no selection are stored as null: site 0 becomes null, null
            // stays null, and site 12 stays 12.
            _model.CustomerSiteI3D = SelectedCustomerSite?.I3D != 0 ? SelectedCustomerSite?.I3D : null;
            _model.Name = Name;
            _model.IsDeactivated = IsDeactivated;
            _model.Kind = Kind;
            _model.IPRangeStart = IPRangeStart;
            _model.IPRangeEnd = IPRangeEnd;
            _model.ActiveDirectoryParentOU = ActiveDirectoryParentOU;
            // Each device writes its edits back into its own record.
            _model.Devices = Devices.Select(f => f.GetUpdatedModel()).ToList();
            // With UseProxy off, the whole proxy setting is dropped, but the proxy fields keep
            // their values in this view model.
            _model.ProxySetting = UseProxy ? 
                new ProxySettingDTO()
                {
                    Url = ProxyUrl,
                    Port = ProxyPort,
                    BypassOnLocal = BypassOnLocal,
                    UseDefaultCredentials = UseDefaultCredentials,
                    Domain = ProxyDomain,
                    Username = ProxyUsername,
                    Password = !string.IsNullOrWhiteSpace(ProxyPassword) ? StringCipher.Encrypt(ProxyPassword) : string.Empty
                }
                : null;

            return _model;
        }

        /// <summary>
        /// Takes the id assigned by the save and the saved device records, then rebuilds the device
        /// view models from them.
        /// </summary>
        public void UpdateAfterSave(ZenvirixAgentDeploymentRuleDTO data)
        {
            _model.I3D = data.I3D;
            _model.Devices = data.Devices;
            
            Devices.ReplaceAllWith(data.Devices.Select(f => new DeviceViewModel(f)));
            
            // HasChanges is cleared after Devices is rebuilt, so the flag ends up false even if
            // the rebuild raises the collection events that set it.
            HasChanges = false;
        }

        private void RuleViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Names not in _changingProperties, such as SelectedDevice, are ignored.
            if (_changingProperties.Contains(e.PropertyName))
            {
                HasChanges = true;
            }
        }

        /// <summary>
        /// Adding, removing or editing any device marks the rule as changed.
        /// </summary>
        private void Devices_ItemAdded(object sender, DeviceViewModel e)
        {
            HasChanges = true;
        }

        private void Devices_ItemRemoved(object sender, DeviceViewModel e)
        {
            HasChanges = true;
        }

        private void Devices_ItemPropertyChanged(object sender, ItemPropertyChangedEventArgs<DeviceViewModel> e)
        {
            HasChanges = true;
        }

        /// <summary>
        /// Builds the site choices: the no-site placeholder first, then every site not deleted,
        /// plus the rule's own site even if it is deleted. If the rule's site id is not among the
        /// sites at all, an unnamed entry with that id is appended so the current assignment can
        /// still be selected. Example: with site 1 active and site 2 deleted, rule site 2 gives [0,
        /// 1, 2], and rule site 7 gives [0, 1, 7].
        /// </summary>
        private List<CustomerSiteDTO> GetCustomerSites(List<CustomerSiteDTO> allCustomerSites, int? customerSiteI3D)
        {
            List<CustomerSiteDTO> sites = new List<CustomerSiteDTO>();

            sites.Add(new CustomerSiteDTO()
            {
                I3D = 0,
                Name = WPF.Resources.LocalizedStrings.UpdateHistoryViewModel_CreateHistoryGrid_OhneStandort
            });

            sites.AddRange(allCustomerSites.Where(f => !f.IsDeleted || f.I3D == customerSiteI3D));

            if (customerSiteI3D.HasValue && !sites.Any(f => f.I3D == customerSiteI3D))
            {
                sites.Add(new CustomerSiteDTO()
                {
                    I3D = customerSiteI3D.Value,
                    Name = string.Empty
                });
            }

            return sites;
        }

        /// <summary>
        /// Picks the warning from the credential kinds stored for the selected site. The checks run
        /// in this order: no workgroup or domain credential of any kind gives the no-credentials
        /// text; a domain credential together with a workgroup or second domain credential gives no
        /// warning; a workgroup credential with an Active Directory rule warns against that kind; a
        /// domain credential with an IP range rule recommends Active Directory. Anything else gives
        /// no warning.
        /// </summary>
        private void UpdateWarningMessage()
        {
            string GetWarningMessage()
            {
                // Credentials without a site id count as site 0, so they match the placeholder.
                // SelectedCustomerSite.I3D is read directly, so this relies on a site being
                // selected.
                List<AssetManagementCustomerSiteCredentialDTO> customerSiteCredentials =
                    _allCustomerSiteCredentials.Where(f => f.CustomerSiteI3D.GetValueOrDefault() == SelectedCustomerSite.I3D).ToList();

                bool hasWorkgroupCredential = customerSiteCredentials.Any(f => f.Kind == AssetManagementCustomerSiteCredentialKind.ActivateAccountWorkgroup);
                bool hasDomainCredential = customerSiteCredentials.Any(f => f.Kind == AssetManagementCustomerSiteCredentialKind.ActivateAccountDomain);
                bool hasDomainCredential2 = customerSiteCredentials.Any(f => f.Kind == AssetManagementCustomerSiteCredentialKind.ActivateAccountDomain2);

                bool hasWorkgroupOrDomain2Credential = hasWorkgroupCredential || hasDomainCredential2;
                
                if (!hasWorkgroupCredential && !hasDomainCredential && ! hasDomainCredential2)
                {
                    return WPF.Resources.LocalizedStrings.RuleViewModel_UpdateWarningMessage_FürDiesenStandortSindKeineAnmeldungenHinterlegt;
                }

                // A domain credential plus either of the other kinds is treated as fitting both
                // rule kinds, so no warning is shown.
                if (hasWorkgroupOrDomain2Credential && hasDomainCredential)
                {
                    return string.Empty;
                }

                // Example: a site with only a workgroup credential and Kind ActiveDirectory gets
                // this warning; with Kind IPAddressRange it falls through to the empty message.
                if (hasWorkgroupCredential && Kind == ZenvirixAgentDeploymentRuleKind.ActiveDirectory)
                {
                    // string.Format fills the text's placeholder with the platform line break.
                    return string.Format(WPF.Resources.LocalizedStrings.RuleViewModel_UpdateWarningMessage_FürDiesenStandortWurdeEineWorkgroupAnmeldungHinterlegt0VermutlichGibtEsInDemNetzwerkKeineDomäneWeshalbEineVerteilungsregelAnhandDesActiveDirectoryNichtFunktionierenWird0WirEmpfehlenEineVerteilungsregelAnhandEinesIPBereichsOderAusgewählterGeräte, System.Environment.NewLine);
                }
                if (hasDomainCredential && Kind == ZenvirixAgentDeploymentRuleKind.IPAddressRange)
                {
                    return string.Format(WPF.Resources.LocalizedStrings.RuleViewModel_UpdateWarningMessage_FürDiesenStandortWurdeEineDomainAnmeldungHinterlegt0WirEmpfehlenEineVerteilungsregelAnhandDesActiveDirectory, System.Environment.NewLine);
                }
                
                // For example, a site with only a second domain credential gets no warning for any
                // rule kind.
                return string.Empty;
            }

            WarningMessage = GetWarningMessage();
        }
    }
}
