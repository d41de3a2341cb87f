/*
 * Screen grouping a package view model, a new version view model and a condition view model, each
 * raising change notification through Set.
 */
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.OwnDeployablePackage;
using Caliburn.Micro;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.Version;
using DocuBoard.WPF.Views.PackageManagement.Package;

namespace DocuBoard.WPF.Views.PackageManagement.OwnPackageManagment.OwnPackageCreator.ViewModels
{
    public class OwnPackageRootViewModel : Screen
    {
        private PackageViewModel _package;
        private VersionViewModel _newVersion;
        private PackageVersionConditionViewModel _condition;

        public PackageViewModel Package { get => _package; set => Set(ref _package, value); }

        public VersionViewModel NewVersion { get => _newVersion; set => Set(ref _newVersion, value); }
        public PackageVersionConditionViewModel Condition { get => _condition; set => Set(ref _condition, value); }

        public OwnPackageRootViewModel(PackageViewModel package, VersionViewModel newVersion, DeployablePackageVersionConditionDTO condition)
        {
            Package = package;
            NewVersion = newVersion;
            // Unlike the other two arguments, the condition arrives as a DTO and is wrapped in a
            // new view model here, so bindings go to the wrapper rather than to the DTO.
            Condition = new PackageVersionConditionViewModel(condition);
        }
    }
}
