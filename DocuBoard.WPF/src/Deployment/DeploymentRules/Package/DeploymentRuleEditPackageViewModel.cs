/*
 * Holds the package assignment, deployment rule and package shown by an edit dialog, and raises a
 * change notification for each so bindings refresh. Callers fill all three through Initialize
 * after construction, and the close command ends the screen.
 */
using System.Windows.Input;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Deployment.DeploymentRules.Entities;

namespace DocuBoard.WPF.Views.Deployment.DeploymentRules.Package
{
    public sealed class DeploymentRuleEditPackageViewModel : Screen
    {
        private PackageToDeploymentRuleAssignment _assignment;
        private PackageViewModel _package;
        private DeploymentRule _rule;

        public DeploymentRuleEditPackageViewModel()
        {
            DisplayName = LocalizedStrings.DeploymentRuleEditPackageViewModel_DeploymentRuleEditPackageViewModel_PaketzuweisungBearbeiten;
            // The close command has no can-execute condition, so it is always enabled.
            CloseCommand = new DelegateCommand(Close);
        }

        public ICommand CloseCommand { get; }

        public PackageToDeploymentRuleAssignment Assignment
        {
            get => _assignment;
            set
            {
                _assignment = value;
                NotifyOfPropertyChange(() => Assignment);
            }
        }

        public DeploymentRule Rule
        {
            get => _rule;
            set
            {
                _rule = value;
                NotifyOfPropertyChange(() => Rule);
            }
        }

        public PackageViewModel Package
        {
            get => _package;
            set
            {
                _package = value;
                NotifyOfPropertyChange(() => Package);
            }
        }

        private void Close()
        {
            // Closes without a dialog result, and the returned task is not awaited.
            TryCloseAsync();
        }

        /// <summary>
        /// Sets the three properties one after another, each raising its own notification. No value
        /// is checked for null.
        /// </summary>
        public void Initialize(PackageToDeploymentRuleAssignment assignment, DeploymentRule rule, PackageViewModel package)
        {
            Assignment = assignment;
            Rule = rule;
            Package = package;
        }
    }
}
