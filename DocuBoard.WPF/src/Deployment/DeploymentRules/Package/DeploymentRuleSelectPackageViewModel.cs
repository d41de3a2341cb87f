/*
 * Lets the user tick packages in a list and hands each ticked one to a callback supplied through
 * Initialize. Select runs the callback for every checked package and closes with true, while Abort
 * closes with false. Select is enabled only while at least one package is checked.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;
using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Deployment.DeploymentRules.Package
{
    public sealed class DeploymentRuleSelectPackageViewModel : Screen
    {
        private ObservableCollection<PackageViewModel> _packages;
        private Action<PackageViewModel> _selectPackageAction;

        public DeploymentRuleSelectPackageViewModel()
        {
            DisplayName = LocalizedStrings.DeploymentRuleSelectPackageViewModel_DeploymentRuleSelectPackageViewModel_PaketAuswählen;
            // CanSelect reads Packages, so it needs Initialize to have set that collection first.
            SelectCommand = new DelegateCommand(Select, CanSelect);
            AbortCommand = new DelegateCommand(Abort);
        }

        public ICommand SelectCommand { get; }
        public ICommand AbortCommand { get; }

        public ObservableCollection<PackageViewModel> Packages
        {
            get => _packages;
            set
            {
                _packages = value;
                NotifyOfPropertyChange(() => Packages);
            }
        }

        private void Select()
        {
            // The checked packages are copied into a list before the callback runs, in the order
            // they appear in Packages.
            Packages.Where(x => x.IsChecked).ToList().ForEach(_selectPackageAction);
            TryCloseAsync(true);
        }

        private bool CanSelect()
        {
            return Packages.Any(x => x.IsChecked);
        }

        private void Abort()
        {
            TryCloseAsync(false);
        }

        public void Initialize(List<PackageViewModel> packages, Action<PackageViewModel> selectPackageCommand)
        {
            // Resets the flags on the caller's own package objects, so ticks from an earlier use
            // do not carry over.
            packages.ForEach(x => x.IsChecked = false);
            _selectPackageAction = selectPackageCommand;
            // The collection copies the list, so later adds to or removals from the caller's list
            // do not show here.
            Packages = new ObservableCollection<PackageViewModel>(packages);
        }
    }
}
