/*
 * Edits the conditions of a package version. The constructor fills lookup dictionaries that map
 * every value of four enums to its description, which the view can offer as choices. The selected
 * OS and PowerShell versions, the architecture, and the file and registry checks are held in
 * separate properties. GetDeployablePackageVersionStepDTO writes these back into the wrapped
 * condition DTO and returns it. Only Condition is a data member, so under data contract
 * serialization the selections survive only through what was last written into that DTO.
 */
using Caliburn.Micro;
using Bradefen.Core.Extensions;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.OwnDeployablePackage;
using DocuBoard.Common.Helper;
using Bradefen.Interfaces.DocuBoard.PackageDeployment;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment.OwnPackageCreator.ViewModels
{
    [DataContract]
    public class PackageVersionConditionViewModel : Screen
    {
        private DeployablePackageVersionConditionDTO _condition;

        private Dictionary<DeployablePackageOSVersion, string> _osVersions;

        /// <summary>
        /// Multi-selection list; it is combined into a single enum value only when
        /// GetDeployablePackageVersionStepDTO runs.
        /// </summary>
        private System.Collections.Generic.IList<DeployablePackageOSVersion> _selectedOSVersions;

        private Dictionary<DeployableVersionArchitecture, string> _architectures;

        private DeployableVersionArchitecture _architecture;
        private Dictionary<DeployablePackagePSVersion, string> _powershellVersions;

        private System.Collections.Generic.IList<DeployablePackagePSVersion> _selectedPowershellVersions;

        private Dictionary<DeployablePackageConditionState, string> _deployablePackageConditionStates;

        private DeployablePackageConditionState _fileState;

        private string _filePath;
        private DeployablePackageConditionState _registryState;

        private string _registryPath;

        [DataMember]
        public DeployablePackageVersionConditionDTO Condition
        {
            get => _condition;
            set
            {
                Set(ref _condition, value);
            }
        }

        public Dictionary<DeployablePackageOSVersion, string> OSVersions
        {
            get => _osVersions;
            set
            {
                Set(ref _osVersions, value);
            }
        }

        public System.Collections.Generic.IList<DeployablePackageOSVersion> SelectedOSVersions
        {
            get => _selectedOSVersions;
            set
            {
                Set(ref _selectedOSVersions, value);
            }
        }

        public Dictionary<DeployableVersionArchitecture, string> Architectures
        {
            get => _architectures;
            set
            {
                Set(ref _architectures, value);
            }
        }
        public DeployableVersionArchitecture Architecture
        {
            get => _architecture;
            set
            {
                Set(ref _architecture, value);
            }
        }
        public Dictionary<DeployablePackagePSVersion, string> PowershellVersions
        {
            get => _powershellVersions;
            set => Set(ref _powershellVersions, value);
        }

        public System.Collections.Generic.IList<DeployablePackagePSVersion> SelectedPowershellVersions
        {
            get => _selectedPowershellVersions;
            set => Set(ref _selectedPowershellVersions, value);
        }

        public Dictionary<DeployablePackageConditionState, string> DeployablePackageConditionStates
        {
            get => _deployablePackageConditionStates;
            set => Set(ref _deployablePackageConditionStates, value);
        }

        public DeployablePackageConditionState FileState
        {
            get => _fileState;
            set => Set(ref _fileState, value);
        }

        public string FilePath
        {
            get => _filePath;
            set => Set(ref _filePath, value);
        }
        public DeployablePackageConditionState RegistryState
        {
            get => _registryState;
            set => Set(ref _registryState, value);
        }

        public string RegistryPath
        {
            get => _registryPath;
            set => Set(ref _registryPath, value);
        }

        /// <summary>
        /// Wraps the given DTO and starts with empty selections; none of the DTO's existing fields
        /// are copied into the editing properties, so the form starts blank.
        /// </summary>
        public PackageVersionConditionViewModel(DeployablePackageVersionConditionDTO condition) : this()
        {
            Condition = condition;
            SelectedOSVersions = new System.Collections.Generic.List<DeployablePackageOSVersion>();
            SelectedPowershellVersions = new System.Collections.Generic.List<DeployablePackagePSVersion>();
        }

        /// <summary>
        /// Builds each lookup with one entry per value returned by Enum.GetValues. ToDictionary
        /// throws if an enum has two names sharing one value, because that value would appear twice
        /// as a key. This constructor leaves Condition and both selection lists null.
        /// </summary>
        public PackageVersionConditionViewModel()
        {
            OSVersions = Enum.GetValues(typeof(DeployablePackageOSVersion))
                .Cast<DeployablePackageOSVersion>()
                .ToDictionary(x => x, f => f.GetDescription());

            Architectures = Enum.GetValues(typeof(DeployableVersionArchitecture))
                .Cast<DeployableVersionArchitecture>()
                .ToDictionary(x => x, f => f.GetDescription());

            PowershellVersions = Enum.GetValues(typeof(DeployablePackagePSVersion))
                .Cast<DeployablePackagePSVersion>()
                .ToDictionary(x => x, f => f.GetDescription());

            DeployablePackageConditionStates = Enum.GetValues(typeof(DeployablePackageConditionState))
                .Cast<DeployablePackageConditionState>()
                .ToDictionary(x => x, f => f.GetDescription());
        }

        /// <summary>
        /// Requires Condition and both selection lists to be non-null, which only the DTO
        /// constructor guarantees. It changes and returns the same Condition object rather than a
        /// copy.
        /// </summary>
        public DeployablePackageVersionConditionDTO GetDeployablePackageVersionStepDTO()
        {
            // The selected values are summed into one value: selecting 1 and 4 gives 5, and an
            // empty selection gives 0. The sum matches a bitwise combination only while each
            // selected value is a distinct bit and appears once.
            Condition.OSVersions = (DeployablePackageOSVersion)SelectedOSVersions.Sum(x => (int)x);
            Condition.Architecture = Architecture;
            Condition.PowershellVersions = (DeployablePackagePSVersion)SelectedPowershellVersions.Sum(x => (int)x);
            Condition.FileState = FileState;
            Condition.FilePath = FilePath;
            Condition.RegistryState = RegistryState;
            Condition.RegistryPath = RegistryPath;

            return Condition;
        }
    }
}
