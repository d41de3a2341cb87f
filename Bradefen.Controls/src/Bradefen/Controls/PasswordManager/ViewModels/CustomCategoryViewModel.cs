using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Controls.PasswordManager.Interfaces;
using Bradefen.Data.WebServices.Accounts.HotlineArea;
using Bradefen.Data.WebServices.Administration.Customization;
using Bradefen.Interfaces;

namespace Bradefen.Controls.PasswordManager.ViewModels
{
    /// <summary>
    /// An access area: its fields, the programs its items open with and the items of the shown customer.
    /// The RDP, TeamViewer and SSH settings name the fields whose values a connection uses.
    /// </summary>
    public class CustomCategoryViewModel : CustomBaseViewModel
    {
        private readonly IPasswordManagerConnector _passwordManagerConnector;
        private readonly HotlineCustomCategoryDTO _category;

        public ObservableCollection<CustomPropertyViewModel> Properties { get; } = new ObservableCollection<CustomPropertyViewModel>();

        public ObservableCollection<ExternalApplicationViewModel> ExternalApplications { get; } = new ObservableCollection<ExternalApplicationViewModel>();

        public ObservableCollection<CustomItemViewModel> Items { get; } = new ObservableCollection<CustomItemViewModel>();

        public string RDPHost => _category.RDPHost;
        public string RDPPort => _category.RDPPort;
        public string RDPDomain => _category.RDPDomain;
        public string RDPUsername => _category.RDPUsername;
        public string RDPPassword => _category.RDPPassword;
        public bool RDPVPNRequired => _category.RDPVPNRequired;
        public string TVPath => _category.TVPath;
        public string TVID => _category.TVID;
        public string TVPassword => _category.TVPassword;
        public string SSHHost => _category.SSHHost;
        public string SSHPort => _category.SSHPort;
        public string SSHUsername => _category.SSHUsername;
        public string SSHPassword => _category.SSHPassword;
        public bool SSHVPNRequired => _category.SSHVPNRequired;

        public HotlineCustomCategoryDTO HotlineCustomCategoryDTO
        {
            get
            {
                _category.I3D = I3D;
                _category.Name = Name;
                _category.IsActive = IsActive;
                return _category;
            }
        }

        public CustomCategoryViewModel(IPasswordManagerConnector passwordManagerConnector, HotlineCustomCategoryDTO category)
        {
            _passwordManagerConnector = passwordManagerConnector;
            _category = category;
            I3D = category.I3D;
            Name = category.Name;
            IsActive = category.IsActive;
            HasChanged = false;
        }

        public async Task LoadPropertiesAsync()
        {
            var response = await _passwordManagerConnector.GetCustomPropertyStructureForModule(new CustomPropertyFilter
            {
                ObjectI3D = I3D,
                ObjectKind = BradefenObjectKindNumeric.HotlineCustomCategory
            });

            Properties.Clear();
            foreach (var property in response.Result ?? Enumerable.Empty<ModuleCustomPropertyDTO>())
                Properties.Add(new CustomPropertyViewModel(property));
        }

        public async Task LoadExternalApplicationsAsync()
        {
            var response = await _passwordManagerConnector.GetPasswordManagerExternalApplications(I3D);

            ExternalApplications.Clear();
            foreach (var externalApplication in response.Result ?? Enumerable.Empty<TaldaLia.Bradefen.WebServices.Entities.PasswordManager.ExternalApplicationDTO>())
                ExternalApplications.Add(new ExternalApplicationViewModel(externalApplication));
        }
    }
}
