/*
 * Wraps one DeployablePackageDTO as a bindable Caliburn screen: the constructor copies the DTO's
 * fields into change-notifying properties, builds version view models and flattens tag objects
 * into a string array. Tags edited in the UI flow back into the same DTO object in two ways.
 * GetDto appends new tags, while SaveTags rewrites the list and sends the DTO to the package
 * manager service. The initial versions can be replaced once by a server fetch in LoadVersions.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard;
using DevExpress.Mvvm;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.Version;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.PackageManagement.Package
{
    public class PackageViewModel : Screen
    {
        private readonly IEmployeeService _employeeService;
        /// <summary>
        /// Held apart from the DTO so that GetI3D and newly built tag DTOs use the id captured at
        /// construction.
        /// </summary>
        internal readonly int _packageI3D;
        private readonly IMessageManager _messageManager;
        private readonly IPackageManagerService _packageManagerService;
        private DateTime _changedAt;

        private int _changedByI3D;
        private DateTime _createdAt;
        private int _createdByI3D;
        private string _description;
        private bool _isLoadingVersions;
        private string _name;
        private VersionViewModel _selectedVersion;
        private string[] _tags;
        private string _vendor;
        private ObservableCollection<VersionViewModel> _versions;
        private string _website;
        private byte[] _icon;
        /// <summary>
        /// The same DTO instance the caller passed in; GetDto and SaveTags modify it in place.
        /// </summary>
        private DeployablePackageDTO _package;

        public ICommand SaveTagsCommand { get; private set; }

        /// <summary>
        /// Only this constructor stores the employee service and creates SaveTagsCommand; the
        /// single-argument constructor leaves both null.
        /// </summary>
        public PackageViewModel(DeployablePackageDTO package,
            IEmployeeService employeeService
        ) : this(package)
        {
            _employeeService = employeeService;
            InitializeCommands();
        }

        private void InitializeCommands()
        {
            SaveTagsCommand = new AsyncCommand(SaveTags);
        }

        /// <summary>
        /// Services come from the Caliburn IoC container rather than from parameters. Versions
        /// starts with whatever the DTO already carries, and Tags stays null when the DTO has no
        /// tag list.
        /// </summary>
        public PackageViewModel(DeployablePackageDTO package)
        {
            _messageManager = IoC.Get<IMessageManager>();
            _packageManagerService = IoC.Get<IPackageManagerService>();
            _package = package;
            _packageI3D = package.I3D;
            CreatedByI3D = package.CreatedByI3D;
            ChangedByI3D = package.ChangedByI3D;
            Name = package.PackageName;
            Vendor = package.Vendor;
            Description = package.Description;
            CreatedAt = package.CreatedAt;
            ChangedAt = package.ChangedAt;
            PackagePortalI3D = package.PortalI3D;
            Icon = package.Icon;
            Website = package.Website;
            Versions = new ObservableCollection<VersionViewModel>();

            if (package.Versions != null)
            {
                foreach (var version in package.Versions)
                {
                    Versions.Add(new VersionViewModel(version));
                }
            }

            if (package.Tags != null)
            {
                Tags = package.Tags.Select(f => f.Tag).ToArray();
            }
        }

        public int GetI3D()
        {
            return _packageI3D;
        }

        /// <summary>
        /// Merges Tags into the DTO's own tag list without removing anything. With DTO tags {a} and
        /// Tags [a, b], only b is added, so tags deleted in the UI remain in the DTO. A null or
        /// empty Tags array returns the DTO untouched.
        /// </summary>
        public DeployablePackageDTO GetDto()
        {
            if (Tags?.Length is 0 or null)
            {
                return _package;
            }

            foreach (var tag in Tags)
            {
                if (_package.Tags.Any(x => x.Tag == tag))
                {
                    continue;
                }

                _package.Tags.Add(new DeployablePackageTagDTO { Tag = tag, PackageI3D = _packageI3D });
            }

            return _package;
        }

        /// <summary>
        /// Fetches versions from the service once per instance. The constructor's versions are
        /// cleared first, so afterwards the list holds only server data.
        /// </summary>
        public async Task LoadVersions()
        {
            if (VersionsWasLoaded)
            {
                return;
            }

            // Set before the await so a second call made while the first is still running returns
            // at once. It stays true after an error too, so a refetch happens only if
            // VersionsWasLoaded is set back to false.
            VersionsWasLoaded = true;

            IsLoadingVersions = true;
            Versions.Clear();
            var result = await _packageManagerService.GetDeployablePackageVersions(_packageI3D);

            // An error is shown to the user but does not end the method: any non-null Data is
            // still added below, and IsLoadingVersions is reset afterwards.
            if (result.IsError)
            {
                _messageManager.Show(
                    string.Format(
                        LocalizedStrings
                            .PackageViewModel_LoadVersions_BeimLadenDerVersionenIstFolgenderFehlerAufgetreten01,
                        Environment.NewLine, result.Message), LocalizedStrings.MonApplicationCheckEditView_Fehler,
                    MessageBoxButton.OK, MessageBoxImage.Hand);
            }

            if (result.Data != null)
            {
                foreach (var version in result.Data)
                {
                    Versions.Add(new VersionViewModel(version));
                }
            }

            IsLoadingVersions = false;
        }

        /// <summary>
        /// Replaces the package's whole tag list with the current Tags before saving; null Tags
        /// save an empty list.
        /// </summary>
        public async Task SaveTags()
        {
            // Unlike GetDto, this drops DTO tags that are no longer in Tags.
            _package.Tags = Tags.EmptyIfNull().Select(tag => new DeployablePackageTagDTO
            { Tag = tag, PackageI3D = _packageI3D }).ToList();
            await _packageManagerService.SaveOrUpdateDeployablePackage(_package);
        }

        public int ChangedByI3D
        {
            get => _changedByI3D;
            set => Set(ref _changedByI3D, value);
        }

        public int CreatedByI3D
        {
            get => _createdByI3D;
            set => Set(ref _createdByI3D, value);
        }

        public string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        public string Vendor
        {
            get => _vendor;
            set => Set(ref _vendor, value);
        }

        public string Description
        {
            get => _description;
            set => Set(ref _description, value);
        }

        public string Website
        {
            get => _website;
            set => Set(ref _website, value);
        }

        public byte[] Icon
        {
            get => _icon;
            set => Set(ref _icon, value);
        }

        public DateTime CreatedAt
        {
            get => _createdAt;
            set => Set(ref _createdAt, value);
        }

        public DateTime ChangedAt
        {
            get => _changedAt;
            set => Set(ref _changedAt, value);
        }

        /// <summary>
        /// Replaced as a whole array; change notification fires only on assignment, not when
        /// elements inside the array are altered.
        /// </summary>
        public string[] Tags
        {
            get => _tags;
            set => Set(ref _tags, value);
        }

        public ObservableCollection<VersionViewModel> Versions
        {
            get => _versions;
            set => Set(ref _versions, value);
        }

        public VersionViewModel SelectedVersion
        {
            get => _selectedVersion;
            set => Set(ref _selectedVersion, value);
        }

        /// <summary>
        /// Copied from the DTO's PortalI3D in the constructor and settable only inside this class.
        /// </summary>
        public int? PackagePortalI3D { get; private set; }

        public bool IsLoadingVersions
        {
            get => _isLoadingVersions;
            set => Set(ref _isLoadingVersions, value);
        }

        /// <summary>
        /// Publicly settable; setting it back to false lets the next LoadVersions call fetch again.
        /// </summary>
        public bool VersionsWasLoaded { get; set; }
    }
}
