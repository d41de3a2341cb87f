/*
 * Presents a deployable package DTO as a selectable, bindable item. The constructor copies the
 * package fields, wraps each version in a VersionViewModel sorted in descending order, and joins
 * the tags into one string. Once the view sets SelectedVersion, CheckAvailable marks that
 * version's availability. GetPackageAndSelectedVersion then maps the selection back to the
 * original version DTO. Both of those methods require SelectedVersion to be set.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.Version;
using DocuBoard.BL.VariableWizard.WizardData.PackageManagement;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain
{
    public class PackageViewModel : PropertyChangedBase
    {
        /// <summary>
        /// Kept so that GetPackageAndSelectedVersion can return the original DTOs rather than the
        /// view models.
        /// </summary>
        private readonly DeployablePackageDTO _deployablePackageDto;
        private readonly IMessageManager _messageManager;
        private readonly IPackageManagerService _packageManagerService;
        private string _description;
        private bool _isChecked;
        private string _name;
        private VersionViewModel _selectedVersion;
        private string _tags;
        private string _vendor;
        private ObservableCollection<VersionViewModel> _versions;

        public PackageViewModel(DeployablePackageDTO deployablePackageDTO, IMessageManager messageManager,
            IPackageManagerService packageManagerService)
        {
            _deployablePackageDto = deployablePackageDTO;
            _messageManager = messageManager;
            _packageManagerService = packageManagerService;

            Versions = new ObservableCollection<VersionViewModel>();

            I3D = deployablePackageDTO.I3D;
            Name = deployablePackageDTO.PackageName;
            Vendor = deployablePackageDTO.Vendor;
            Description = deployablePackageDTO.Description;
            PackagePortalI3D = deployablePackageDTO.PortalI3D;
            // The order comes from VersionViewModel's own comparison. A null version list on the
            // DTO yields null here, which the next check replaces with an empty list.
            var versions = deployablePackageDTO.Versions?.Select(x => new VersionViewModel(x)).OrderByDescending(x => x).ToList();

            if (versions == null)
            {
                versions = new System.Collections.Generic.List<VersionViewModel>();
            }

            Versions = new ObservableCollection<VersionViewModel>(versions);

            if (deployablePackageDTO.Tags != null)
            {
                foreach (var tagsDto in deployablePackageDTO.Tags)
                {
                    // Tags starts as null, and concatenating onto null produces just the new text.
                    // Each tag's string form is followed by a comma, so two tags A and B give
                    // "A,B," with a trailing comma.
                    Tags += new TagViewModel(tagsDto) + ",";
                }
            }
        }

        /// <summary>
        /// A plain property that raises no change notification.
        /// </summary>
        public int I3D { get; set; }

        public string Name
        {
            get { return _name; }
            set { Set(ref _name, value, nameof(Name)); }
        }

        public string Vendor
        {
            get { return _vendor; }
            set { Set(ref _vendor, value, nameof(Vendor)); }
        }

        public string Description
        {
            get { return _description; }
            set { Set(ref _description, value, nameof(Description)); }
        }

        public string Tags
        {
            get { return _tags; }
            set { Set(ref _tags, value, nameof(Tags)); }
        }

        public ObservableCollection<VersionViewModel> Versions
        {
            get { return _versions; }
            set { Set(ref _versions, value, nameof(Versions)); }
        }

        public VersionViewModel SelectedVersion
        {
            get { return _selectedVersion; }
            set { Set(ref _selectedVersion, value, nameof(SelectedVersion)); }
        }

        public bool IsChecked
        {
            get { return _isChecked; }
            set { Set(ref _isChecked, value, nameof(IsChecked)); }
        }

        /// <summary>
        /// Set only in the constructor, from the DTO's portal ID, which may be null.
        /// </summary>
        public int? PackagePortalI3D { get; }

        /// <summary>
        /// Appends the server's versions to the existing list without clearing or re-sorting it. On
        /// an error result, the list is left unchanged.
        /// </summary>
        private async void LoadVersions(int i3D)
        {
            var result = await _packageManagerService.GetDeployablePackageVersions(i3D);

            if (result.IsError)
            {
                return;
            }

            foreach (var deployablePackageVersionDTO in result.Data)
            {
                Versions.Add(new VersionViewModel(deployablePackageVersionDTO));
            }
        }

        public async Task CheckAvailable()
        {
            var helper = IoC.Get<DeploymentFileHelper>();

            var result = await helper.CheckAvailable(SelectedVersion);

            // The outcome is stored on the selected version view model itself, so switching the
            // selection keeps each version's own flag.
            SelectedVersion.IsAvailable = result.IsSuccess;
        }

        public (DeployablePackageDTO PackageDto, DeployablePackageVersionDTO VersionDto)
            GetPackageAndSelectedVersion()
        {
            // Matches the selection back to the DTO by I3D, so the DTO's Versions list must be
            // non-null. If no entry matches, the version part of the tuple is null.
            var packageVersion = _deployablePackageDto.Versions.FirstOrDefault(x => x.I3D == SelectedVersion.I3D);
            return (_deployablePackageDto, packageVersion);
        }
    }
}
