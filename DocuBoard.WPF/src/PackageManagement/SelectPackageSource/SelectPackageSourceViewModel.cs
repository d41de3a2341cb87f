/*
 * Dialog screen for picking a package source and choosing whether to download all versions or only
 * the newest. The constructor starts an asynchronous load of writable sources, which fills Sources
 * and preselects the first one. Confirming closes the screen with a true result and leaves the
 * choice in SelectedSource and SelectedDownloadOption.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard;
using DevExpress.Mvvm;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Resources;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.PackageManagement.SelectPackageSource
{
    public sealed class SelectPackageSourceViewModel : Screen
    {
        private readonly IMessageManager _messageManager;
        private readonly IPackageManagerService _packageManagerService;
        private bool _isLoading;
        private Dictionary<PackageDownloadOption, string> _radioOptions;

        /// <summary>
        /// Starts as DownloadNewestVersion until the user picks another option.
        /// </summary>
        private PackageDownloadOption _selectedDownloadOption =
            PackageDownloadOption.DownloadNewestVersion;

        private DeployablePackageSourceDTO _selectedSource;
        private ObservableCollection<DeployablePackageSourceDTO> _sources;

        public SelectPackageSourceViewModel(IPackageManagerService packageManagerService, IMessageManager messageManager)
        {
            _packageManagerService = packageManagerService;
            _messageManager = messageManager;
            DisplayName = LocalizedStrings.SelectPackageSourceViewModel_SelectPackageSourceViewModel_Paketquellen;

            InitializeCommands();
            // Not awaited: the load runs until its first await and then returns. RadioOptions
            // below is therefore set while sources are still being fetched, and Sources stays null
            // until the load finishes.
            LoadPackageSources().Forget();
            // Maps each download option to its localized label.
            RadioOptions = new Dictionary<PackageDownloadOption, string>
            {
                { PackageDownloadOption.DownloadAllVersions, LocalizedStrings.AddDeploymentRuleView_AlleVersionen },
                {
                    PackageDownloadOption.DownloadNewestVersion,
                    LocalizedStrings
                        .SelectPackageSourceViewModel_SelectPackageSourceViewModel_NurNeuesteVersion
                }
            };
        }

        public ICommand SelectPackageSourceCommand { get; private set; }

        public Dictionary<PackageDownloadOption, string> RadioOptions
        {
            get => _radioOptions;
            set => Set(ref _radioOptions, value);
        }

        public PackageDownloadOption SelectedDownloadOption
        {
            get => _selectedDownloadOption;
            set => Set(ref _selectedDownloadOption, value);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }

        public ObservableCollection<DeployablePackageSourceDTO> Sources
        {
            get => _sources;
            set => Set(ref _sources, value);
        }

        public DeployablePackageSourceDTO SelectedSource
        {
            get => _selectedSource;
            set => Set(ref _selectedSource, value);
        }

        private void InitializeCommands()
        {
            SelectPackageSourceCommand =
                new DelegateCommand(SelectPackageSource, CanSelectPackageSource);
        }

        /// <summary>
        /// The command can execute only once a source is selected, which the load does on its own
        /// when any writable source exists.
        /// </summary>
        private bool CanSelectPackageSource()
        {
            if (SelectedSource == null)
            {
                return false;
            }

            return true;
        }

        private void SelectPackageSource()
        {
            // Caliburn's TryCloseAsync(true) closes the screen with a positive dialog result; the
            // returned task is not awaited here.
            TryCloseAsync(true);
        }

        private async Task LoadPackageSources()
        {
            IsLoading = true;
            // The service call runs on a thread-pool thread through Task.Run, and the properties
            // below are set after the await resumes.
            var result =
                await Task.Run(() => _packageManagerService.GetDeployablePackageSource(null));

            // On error the message is shown and Sources is never assigned, so it stays null and
            // nothing is selected.
            if (result.IsError)
            {
                _messageManager.Show(
                    string.Format(
                        LocalizedStrings
                            .SelectPackageSourceViewModel_LoadPackageSources_EsKonnteKeineQuelleGeladenWerden01,
                        Environment.NewLine, result.Message), LocalizedStrings.MonApplicationCheckEditView_Fehler,
                    MessageBoxButton.OK, MessageBoxImage.Hand);
                IsLoading = false;
                return;
            }

            IsLoading = false;
            // Read-only sources are excluded and the rest sorted by ascending Priority. For
            // example, sources with priorities 3 and 1 plus a read-only 0 yield the order 1, 3.
            // Null Data gives an empty collection.
            Sources = new ObservableCollection<DeployablePackageSourceDTO>(result.Data
                ?.Where(x => !x.Readonly)
                .OrderBy(x => x.Priority)
                .ToList() ?? new List<DeployablePackageSourceDTO>());
            // The source with the lowest Priority value is preselected, which makes
            // CanSelectPackageSource true; with an empty list SelectedSource stays null.
            if (Sources.Count > 0)
            {
                SelectedSource = Sources[0];
            }
        }
    }
}
