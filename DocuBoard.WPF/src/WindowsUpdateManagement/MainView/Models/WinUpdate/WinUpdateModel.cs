/*
 * Turns one Windows update DTO, together with its nested child updates, into a tree of
 * change-notifying models for WPF binding. The constructor copies each DTO field into a property
 * backed by Caliburn.Micro's Set. It formats the two download sizes into text through
 * WindowsUpdateHelper and recurses into dto.ChildrenUpdates, so every level of the tree becomes
 * WinUpdateModel instances. After construction the models stand apart from the DTO: editing a
 * property does not write back, and later reassignments on the DTO are not picked up.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;
using DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Helper;
using System;
using System.Windows;
using Zenvirix.MVVM.Util.Util.Extensions;

namespace DocuBoard.WPF.Views.WindowsUpdateManagement.MainView.Models.WinUpdate
{
    /// <summary>
    /// Every property setter goes through Set, which stores the value and raises PropertyChanged
    /// only when the new value differs from the stored one. Bindings therefore refresh on real
    /// changes only.
    /// </summary>
    public class WinUpdateModel : PropertyChangedBase
    {
        /// <summary>
        /// The DTO must not be null, because its members are read directly. A DTO whose children
        /// nest n levels deep produces models n levels deep, with this constructor running once per
        /// node.
        /// </summary>
        public WinUpdateModel(AssetManagementWindowsUpdateDTO dto)
        {
            // Created first so ChildrenUpdates is not null after construction, even when the DTO
            // has no children.
            ChildrenUpdates = new System.Collections.ObjectModel.ObservableCollection<WinUpdateModel>();

            // These setters run before any handler can subscribe, so the notifications they raise
            // reach no listener.
            I3D = dto.I3D;
            DeviceI3D = dto.DeviceI3D;
            Title = dto.Title;
            Type = dto.Type;
            RevisionNumber = dto.RevisionNumber;
            UpdateGUID = dto.UpdateGUID;
            Description = dto.Description;
            IsOptional = dto.IsOptional;
            IsBeta = dto.IsBeta;
            IsHidden = dto.IsHidden;
            IsInstalled = dto.IsInstalled;
            IsMandatory = dto.IsMandatory;
            MsrcSeverity = dto.MsrcSeverity;
            IsEulaAccepted = dto.IsEulaAccepted;
            EulaText = dto.EulaText;
            ReleaseNotes = dto.ReleaseNotes;
            // A null size becomes empty text. Otherwise the value goes through
            // WindowsUpdateHelper.SetDownloadSize with a second argument of 0, and only the
            // resulting string is stored, so the raw numeric size is not kept on the model.
            MaxDownloadSize = dto.MaxDownloadSize == null ? "" : WindowsUpdateHelper.SetDownloadSize(dto.MaxDownloadSize.Value, 0); 
            MinDownloadSize = dto.MinDownloadSize == null ? "" : WindowsUpdateHelper.SetDownloadSize(dto.MinDownloadSize.Value, 0);
            RecommendedCpuSpeed = dto.RecommendedCpuSpeed;
            RecommendedHardDiskSpace = dto.RecommendedHardDiskSpace;
            RecommendedMemory = dto.RecommendedMemory;
            RecommendedCpuSpeed = dto.RecommendedCpuSpeed;
            DeploymentChanged = dto.DeploymentChanged;
            Deadline = dto.Deadline;
            InstallOptionsRequiresNetworkConnectivity = dto.InstallOptionsRequiresNetworkConnectivity;
            InstallOptionsCanRequestUserInput = dto.InstallOptionsCanRequestUserInput;
            InstallOptionsImpact = dto.InstallOptionsImpact;
            InstallOptionsRebootBehavior = dto.InstallOptionsRebootBehavior;
            IsUninstallable = dto.IsUninstallable;
            UninstallOptionsRequiresNetworkConnectivity = dto.UninstallOptionsRequiresNetworkConnectivity;
            UninstallOptionsCanRequestUserInput = dto.UninstallOptionsCanRequestUserInput;
            UninstallOptionsImpact = dto.UninstallOptionsImpact;
            UninstallOptionsRebootBehavior = dto.UninstallOptionsRebootBehavior;
            // Copied from the DTO, not derived from the tree. A child built in the loop below
            // keeps whatever parent id its own DTO carried, which the constructor does not check
            // against this model's I3D.
            ParentUpdateI3D = dto.ParentUpdateI3D;
            UninstallationNotes = dto.UninstallationNotes;

            // dto.ChildrenUpdates goes through EmptyIfNull before the loop. Each child becomes its
            // own WinUpdateModel built by this same constructor, so grandchildren are handled by
            // the recursion.
            foreach (var child in dto.ChildrenUpdates.EmptyIfNull())
            {
                ChildrenUpdates.Add(new WinUpdateModel(child));
            }
        }

        /// <summary>
        /// Copied as given; nothing here checks that the value is positive or unique.
        /// </summary>
        private int _i3d;
        public int I3D
        {
            get { return _i3d; }
            set { Set(ref _i3d, value); }
        }

        /// <summary>
        /// Copied as given from the DTO, with no lookup or validation of the value.
        /// </summary>
        private int _deviceI3D;
        public int DeviceI3D
        {
            get { return _deviceI3D; }
            set { Set(ref _deviceI3D, value); }
        }

        private string _title;
        public string Title
        {
            get { return _title; }
            set { Set(ref _title, value); }
        }

        /// <summary>
        /// Holds the WindowsUpdateTypes value exactly as the DTO supplies it, with no mapping.
        /// </summary>
        private WindowsUpdateTypes _type;
        public WindowsUpdateTypes Type
        {
            get { return _type; }
            set { Set(ref _type, value); }
        }

        /// <summary>
        /// Stays null when the DTO has no revision, which keeps a missing value distinct from 0.
        /// </summary>
        private int? _revisionNumber;
        public int? RevisionNumber
        {
            get { return _revisionNumber; }
            set { Set(ref _revisionNumber, value); }
        }

        private string _updateGuid;
        public string UpdateGUID
        {
            get { return _updateGuid; }
            set { Set(ref _updateGuid, value); }
        }

        private string _description;
        public string Description
        {
            get { return _description; }
            set { Set(ref _description, value); }
        }

        /// <summary>
        /// These flags are copied independently. Nothing here ties them together, so combinations
        /// such as both IsOptional and IsMandatory being true are passed through unchanged.
        /// </summary>
        private bool _isOptional;
        public bool IsOptional
        {
            get { return _isOptional; }
            set { Set(ref _isOptional, value); }
        }

        private bool _isBeta;
        public bool IsBeta
        {
            get { return _isBeta; }
            set { Set(ref _isBeta, value); }
        }

        private bool _isHidden;
        public bool IsHidden
        {
            get { return _isHidden; }
            set { Set(ref _isHidden, value); }
        }

        private bool _isInstalled;
        public bool IsInstalled
        {
            get { return _isInstalled; }
            set { Set(ref _isInstalled, value); }
        }

        private bool _isMandatory;
        public bool IsMandatory
        {
            get { return _isMandatory; }
            set { Set(ref _isMandatory, value); }
        }

        /// <summary>
        /// Kept as free text exactly as supplied, with no mapping to a fixed set of levels.
        /// </summary>
        private string _msrcSeverity;

        public string MsrcSeverity
        {
            get { return _msrcSeverity; }
            set { Set(ref _msrcSeverity, value); }
        }

        /// <summary>
        /// The acceptance flag and EulaText are separate copies; neither is derived from the other.
        /// </summary>
        private bool _isEulaAccepted;
        public bool IsEulaAccepted
        {
            get { return _isEulaAccepted; }
            set { Set(ref _isEulaAccepted, value); }
        }

        private string  _eulaText;
        public string EulaText
        {
            get { return _eulaText; }
            set { Set(ref _eulaText, value); }
        }

        private string _releaseNotes;
        public string ReleaseNotes
        {
            get { return _releaseNotes; }
            set { Set(ref _releaseNotes, value); }
        }

        /// <summary>
        /// Holds display text built in the constructor, not a number. Sorting or comparing on it
        /// compares characters, not sizes.
        /// </summary>
        private string _maxDownloadSize;
        public string MaxDownloadSize
        {
            get { return _maxDownloadSize; }
            set { Set(ref _maxDownloadSize, value); }
        }

        private string _minDownloadSize;
        public string MinDownloadSize
        {
            get { return _minDownloadSize; }
            set { Set(ref _minDownloadSize, value); }
        }

        /// <summary>
        /// Each recommendation stays null when the DTO gives none, so a bound view can tell "no
        /// requirement given" apart from 0.
        /// </summary>
        private int? _recommendedCpuSpeed;
        public int? RecommendedCpuSpeed
        {
            get { return _recommendedCpuSpeed; }
            set { Set(ref _recommendedCpuSpeed, value); }
        }

        private int? _recommendedHardDiskSpace;
        public int? RecommendedHardDiskSpace
        {
            get { return _recommendedHardDiskSpace; }
            set { Set(ref _recommendedHardDiskSpace, value); }
        }

        private int? _recommendedMemory;
        public int? RecommendedMemory
        {
            get { return _recommendedMemory; }
            set { Set(ref _recommendedMemory, value); }
        }

        /// <summary>
        /// Copied as-is with no time-zone conversion, so the DateTime keeps whatever Kind the DTO
        /// gave it.
        /// </summary>
        private DateTime? _deploymentChanged;
        public DateTime? DeploymentChanged
        {
            get { return _deploymentChanged; }
            set { Set(ref _deploymentChanged, value); }
        }

        private DateTime? _deadline;
        public DateTime? Deadline
        {
            get { return _deadline; }
            set { Set(ref _deadline, value); }
        }

        /// <summary>
        /// Three-state: null stays distinct from false, so anything bound to these must handle null
        /// as well as true and false.
        /// </summary>
        private bool? _installOptionsRequiresNetworkConnectivity;
        public bool? InstallOptionsRequiresNetworkConnectivity
        {
            get { return _installOptionsRequiresNetworkConnectivity; }
            set { Set(ref _installOptionsRequiresNetworkConnectivity, value); }
        }

        private bool? _installOptionsCanRequestUserInput;
        public bool? InstallOptionsCanRequestUserInput
        {
            get { return _installOptionsCanRequestUserInput; }
            set { Set(ref _installOptionsCanRequestUserInput, value); }
        }

        /// <summary>
        /// Nullable enums left null when the DTO carries no value; no default impact or reboot
        /// behaviour is filled in.
        /// </summary>
        private WindowsUpdateInstallationImpact? _installOptionsImpact;
        public WindowsUpdateInstallationImpact? InstallOptionsImpact
        {
            get { return _installOptionsImpact; }
            set { Set(ref _installOptionsImpact, value); }
        }

        private WindowsUpdateInstallationRebootBehavior? _installOptionsRebootBehavior;
        public WindowsUpdateInstallationRebootBehavior? InstallOptionsRebootBehavior
        {
            get { return _installOptionsRebootBehavior; }
            set { Set(ref _installOptionsRebootBehavior, value); }
        }

        /// <summary>
        /// A plain bool, while the uninstall options below are nullable. Nothing links them, so the
        /// options may hold values even when this is false.
        /// </summary>
        private bool _isUninstallable;
        public bool IsUninstallable
        {
            get { return _isUninstallable; }
            set { Set(ref _isUninstallable, value); }
        }

        private bool? _uninstallOptionsRequiresNetworkConnectivity;
        public bool? UninstallOptionsRequiresNetworkConnectivity
        {
            get { return _uninstallOptionsRequiresNetworkConnectivity; }
            set { Set(ref _uninstallOptionsRequiresNetworkConnectivity, value); }
        }

        private bool? _uninstallOptionsCanRequestUserInput;
        public bool? UninstallOptionsCanRequestUserInput
        {
            get { return _uninstallOptionsCanRequestUserInput; }
            set { Set(ref _uninstallOptionsCanRequestUserInput, value); }
        }

        private WindowsUpdateInstallationImpact? _uninstallOptionsImpact;
        public WindowsUpdateInstallationImpact? UninstallOptionsImpact
        {
            get { return _uninstallOptionsImpact; }
            set { Set(ref _uninstallOptionsImpact, value); }
        }

        private WindowsUpdateInstallationRebootBehavior? _uninstallOptionsRebootBehavior;
        public WindowsUpdateInstallationRebootBehavior? UninstallOptionsRebootBehavior
        {
            get { return _uninstallOptionsRebootBehavior; }
            set { Set(ref _uninstallOptionsRebootBehavior, value); }
        }

        private int? _parentUpdateI3D;
        public int? ParentUpdateI3D
        {
            get { return _parentUpdateI3D; }
            set { Set(ref _parentUpdateI3D, value); }
        }

        private string _uninstallationNotes;
        public string UninstallationNotes
        {
            get { return _uninstallationNotes; }
            set { Set(ref _uninstallationNotes, value); }
        }

        /// <summary>
        /// Replacing the whole collection raises PropertyChanged for ChildrenUpdates, while adding
        /// or removing items raises only the collection's own CollectionChanged. The constructor
        /// assigns the collection first and then fills it with Add.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<WinUpdateModel> _childrenUpdates;

        public System.Collections.ObjectModel.ObservableCollection<WinUpdateModel> ChildrenUpdates
        {
            get { return _childrenUpdates; }
            set { Set(ref _childrenUpdates, value); }
        }

    }
}
