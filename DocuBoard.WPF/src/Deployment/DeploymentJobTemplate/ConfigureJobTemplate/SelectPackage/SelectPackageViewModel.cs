/*
 * Package picker dialog. The constructor starts loading deployable packages in the background, and
 * the view ticks entries into SelectedPackages. Select closes with true only when at least one
 * entry is ticked, while Cancel closes without a result. Loading picks a default version for each
 * package and sorts the list by vendor, then name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Caliburn.Micro;
using DevExpress.Mvvm;
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.Version;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.Deployment.DeploymentJobTemplate.ConfigureJobTemplate.SelectPackage
{
    public class SelectPackageViewModel : Screen
    {
        private readonly IMessageManager _messageManager;
        private readonly IPackageManagerService _packageManagerService;
        /// <summary>
        /// True while LoadPackages runs; it is set back only after the list has been filled.
        /// </summary>
        private bool _isLoadingPackages;

        public SelectPackageViewModel(IMessageManager messageManager, IPackageManagerService packageManagerService)
        {
            _messageManager = messageManager;
            _packageManagerService = packageManagerService;
            DisplayName = LocalizedStrings.SelectPackageViewModel_SelectPackageViewModel_SoftwareAuswählen;
            Packages = new ObservableCollection<PackageViewModel>();
            SelectedPackages = new ObservableCollection<PackageViewModel>();
            InitializeCommands();
            // Runs without being awaited, so the constructor returns while packages are still
            // loading. Forget drops the task instead of awaiting it.
            LoadPackages().Forget();
        }

        public ICommand SelectCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        public ObservableCollection<PackageViewModel> Packages { get; }
        public ObservableCollection<PackageViewModel> SelectedPackages { get; }

        public bool IsLoadingPackages
        {
            get => _isLoadingPackages;
            private set
            {
                _isLoadingPackages = value;
                NotifyOfPropertyChange(nameof(IsLoadingPackages));
            }
        }

        private void InitializeCommands()
        {
            SelectCommand = new DelegateCommand(Select, CanSelect);
            CancelCommand = new DelegateCommand(Cancel);
        }

        private void Cancel()
        {
            // No dialog result is passed, so a caller waiting for true treats this as cancelled.
            TryCloseAsync();
        }

        private bool CanSelect()
        {
            // A null list and an empty list both give false, since null > 0 is false.
            if (SelectedPackages?.Count > 0)
            {
                return true;
            }

            return false;
        }

        private void Select()
        {
            // The check is repeated here because the view's double click calls Execute directly.
            if (!CanSelect())
            {
                return;
            }

            TryCloseAsync(true);
        }

        private async Task LoadPackages()
        {
            IsLoadingPackages = true;

            // The service call and the per-package setup run on the thread pool. Only the code
            // after the await touches Packages.
            var packages = await Task.Run(async () =>
            {
                var allPackagesResult = await _packageManagerService.GetDeployablePackages(new Bradefen.BusinessLogic.DocuBoard.DeployablePackageFilter()
                {
                    LoadVersionList = true
                });

                // A failed result gives null, which the code after the await turns into an empty
                // list, so a failure shows an empty grid.
                if (allPackagesResult.IsSuccess == false)
                {
                    return null;
                }

                var allPackages = new List<PackageViewModel>();

                foreach (var package in allPackagesResult.Data.Select(package => new PackageViewModel(package, _messageManager, _packageManagerService)))
                {
                    try
                    {
                        package.SelectedVersion = package.Versions?.OrderByDescending(x => new Version(x.Version)).FirstOrDefault();
                    }
                    catch
                    {
                        package.SelectedVersion = package.Versions?.OrderByDescending(x => x.I3D).FirstOrDefault();
                    }
                    allPackages.Add(package);
                }

                return allPackages;
            });
            // Sorted by Vendor, then Name, so packages from one vendor sit together in name order.
            packages = packages?.OrderBy(x => x.Vendor).ThenBy(x => x.Name).ToList() ?? new List<PackageViewModel>();

            // Existing items are removed before the sorted list is added one by one, and
            // IsLoadingPackages is cleared only after that.
            Packages.Clear();
            packages.ForEach(x => Packages.Add(x));
            IsLoadingPackages = false;

        }
    }
}
