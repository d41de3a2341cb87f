/*
 * Shows a paged WinGet package catalog fetched through IPackageManagerService and lets the user
 * pick packages and versions, then closes with true (add) or false (cancel). A single
 * WinGetPackageFilter is shared state: searching, clearing and the availability toggle replace it,
 * while paging only changes its offset. Each load rebuilds the page's models and restores their
 * selection from two sources: the cache of selected models and the AlreadySelectedPackages list.
 * The cache is kept current by a PropertyChanged handler attached to the models on the current
 * page, so selections survive paging and new searches. A full load fetches the page first, then
 * the total count, then recomputes the page numbers.
 */
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.WinGet;
using DevExpress.Mvvm;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.WPF.Helpers;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.SoftwareDeployment.Entities;
using DocuBoard.WPF.Views.SoftwareDeployment.Models.WinGet;
using Zenvirix.MVVM.Util.Util.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace DocuBoard.WPF.Views.PackageManagement.WinGetPackageManagement
{
    public class WinGetCatalogViewModel : Screen
    {
        public enum SearchFilter
        {
            PackageName,
            PackageId,
            Publisher,
            Description
        }

        /// <summary>
        /// Page size for every request, and the divisor used to turn the total count into a page
        /// count and a page number into an offset.
        /// </summary>
        private const int PageLimit = 50;
        private readonly IPackageManagerService _packageManagerService;
        /// <summary>
        /// Selected models across all pages and searches, keyed in practice by Package.I3D; it may
        /// hold model instances from earlier loads rather than the ones currently displayed.
        /// </summary>
        private readonly List<PatchManagementWinGetPackageModel> _cachedPackages;
        /// <summary>
        /// Current query. It is replaced by search, clear and the availability toggle, which also
        /// resets Offset to 0; MovePage only changes Offset, so the search terms carry over between
        /// pages.
        /// </summary>
        private WinGetPackageFilter _packageFilter;
        private string _searchText = string.Empty;
        private ObservableCollection<PatchManagementWinGetPackageModel> _packages;
        private bool _showNotAvailablePackages;
        private SearchFilterItem _selectedFilterItem;
        private int _currentPage;
        private int _totalPages;
        private bool _isLoading;
        private int _packagesCount;
        private bool _isSearchEnabled;

        public ObservableCollection<PatchManagementWinGetPackageModel> Packages
        {
            get => _packages;
            private set => Set(ref _packages, value);
        }

        public string SearchText
        {
            get => _searchText;
            set => Set(ref _searchText, value);
        }

        public bool ShowNotAvailablePackages
        {
            get => _showNotAvailablePackages;
            set
            {
                // Set returns true only when the value actually changed, so the reload runs once
                // per real toggle: the current search is rerun if there is text, otherwise the
                // unfiltered list is reloaded. Both calls are fire-and-forget.
                if (Set(ref _showNotAvailablePackages, value))
                {
                    if (!string.IsNullOrWhiteSpace(SearchText))
                    {
                        _ = SearchWithFilter();
                    }
                    else
                    {
                        _ = ClearSearch();
                    }
                }
            }
        }

        public SearchFilterItem SelectedFilterItem
        {
            get => _selectedFilterItem;
            set => Set(ref _selectedFilterItem, value);
        }

        public int CurrentPage
        {
            get => _currentPage;
            set => Set(ref _currentPage, value);
        }

        public int TotalPages
        {
            get => _totalPages;
            set => Set(ref _totalPages, value);
        }

        public bool IsLoading
        {
            get => _isLoading;
            set => Set(ref _isLoading, value);
        }

        public int PackagesCount
        {
            get => _packagesCount;
            set => Set(ref _packagesCount, value);
        }

        public bool IsSearchEnabled
        {
            get => _isSearchEnabled;
            set => Set(ref _isSearchEnabled, value);
        }

        /// <summary>
        /// Packages already assigned elsewhere. In LoadPage and MarkAlreadySelectedPackages they
        /// are shown as selected and flagged AlreadySelected, so AddPackages does not count them as
        /// new.
        /// </summary>
        public List<PatchManagementDeployableJobAssignedPackages> AlreadySelectedPackages { get; set; }

        public ObservableCollection<SearchFilterItem> Filters { get; set; }
        /// <summary>
        /// Reads from the cache rather than Packages, so selections made on other pages are
        /// included; pre-assigned packages are excluded.
        /// </summary>
        public IEnumerable<PatchManagementWinGetPackageModel> SelectedPackages => _cachedPackages.Where(x => x.IsSelected && !x.AlreadySelected);
        /// <summary>
        /// Falls back to PackageName when no filter item is selected.
        /// </summary>
        public SearchFilter Filter => SelectedFilterItem?.Filter ?? SearchFilter.PackageName;

        public ICommand AddPackagesCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand SearchCommand { get; set; }
        public ICommand ClearSearchCommand { get; set; }
        public ICommand NextPageCommand { get; set; }
        public ICommand PreviousPageCommand { get; set; }

        public WinGetCatalogViewModel(IPackageManagerService packageManagerService)
        {
            _packageManagerService = packageManagerService;

            _cachedPackages = new List<PatchManagementWinGetPackageModel>();
            _packageFilter = new WinGetPackageFilter()
            {
                PageSize = PageLimit,
                Offset = 0,
                Available = true,
            };

            Packages = [];
            AlreadySelectedPackages = [];

            DisplayName = LocalizedStrings.WinGetCatalog_DisplayName;
            Filters =
            [
                new SearchFilterItem
                {
                    Filter = SearchFilter.PackageName,
                    DisplayName = LocalizedStrings.WinGetCatalog_SearchFilter_PackageName
                },
                new SearchFilterItem
                {
                    Filter = SearchFilter.PackageId,
                    DisplayName = LocalizedStrings.WinGetCatalog_SearchFilter_PackageID
                },
                new SearchFilterItem
                {
                    Filter = SearchFilter.Publisher,
                    DisplayName = LocalizedStrings.WinGetCatalog_SearchFilter_Publisher
                },
                new SearchFilterItem
                {
                    Filter = SearchFilter.Description,
                    DisplayName = LocalizedStrings.WinGetCatalog_SearchFilter_Description
                }
            ];

            // The first item is PackageName, which matches the fallback used by Filter.
            SelectedFilterItem = Filters[0];
            InitCommands();
            // Starts loading without awaiting, so the constructor returns while the first page is
            // still being fetched.
            _ = Initialize();
        }

        private void InitCommands()
        {
            AddPackagesCommand = new AsyncCommand(AddPackages, CanAddPackages);
            CancelCommand = new AsyncCommand(Cancel, () => true);
            SearchCommand = new AsyncCommand(SearchWithFilter, CanShowPackages);
            ClearSearchCommand = new AsyncCommand(ClearSearch, CanClearSearch);
            NextPageCommand = new AsyncCommand(NextPage, CanNextPage);
            PreviousPageCommand = new AsyncCommand(PreviousPage, CanPreviousPage);
        }

        public async Task Initialize()
        {
            using (IsLoadingHelper.Set(x => IsLoading = x))
            {
                await LoadPackages();
                MarkAlreadySelectedPackages();
            }
        }

        private async Task AddPackages()
        {
            await TryCloseAsync(true);
        }

        /// <summary>
        /// AddPackages closes the screen with true; this enables it only when at least one selected
        /// package is not pre-assigned.
        /// </summary>
        private bool CanAddPackages()
        {
            return _cachedPackages.Any(x => x.IsSelected && !x.AlreadySelected);
        }

        private async Task Cancel()
        {
            await TryCloseAsync(false);
        }

        private async Task ClearSearch()
        {
            SearchText = string.Empty;
            // A fresh filter drops any search terms and goes back to offset 0.
            _packageFilter = new WinGetPackageFilter()
            {
                PageSize = PageLimit,
                Offset = 0,
                Available = true,
            };

            // Available stays true unless ShowNotAvailablePackages is on, in which case it is left
            // null instead.
            if (ShowNotAvailablePackages)
            {
                _packageFilter.Available = null;
            }

            using (IsLoadingHelper.Set(x => IsLoading = x))
            {
                await LoadPackages();
            }
        }

        private bool CanClearSearch()
        {
            return !string.IsNullOrWhiteSpace(SearchText);
        }

        private Task NextPage()
        {
            return MovePage(1);
        }

        /// <summary>
        /// Together with CanPreviousPage, keeps CurrentPage within 1..TotalPages. With no results
        /// both are 0, so neither direction is enabled.
        /// </summary>
        private bool CanNextPage()
        {
            return CurrentPage < TotalPages;
        }

        private Task PreviousPage()
        {
            return MovePage(-1);
        }

        private bool CanPreviousPage()
        {
            return CurrentPage > 1;
        }

        private async Task SearchWithFilter()
        {
            using (IsLoadingHelper.Set(x => IsLoading = x))
            {
                IsSearchEnabled = false;

                // Starting from a new filter discards terms from the previous search and resets to
                // the first page.
                _packageFilter = new WinGetPackageFilter()
                {
                    PageSize = PageLimit,
                    Offset = 0,
                    Available = true,
                };

                if (ShowNotAvailablePackages)
                {
                    _packageFilter.Available = null;
                }

                // Only the field picked by Filter gets the search text, as a one-item list; the
                // other criteria stay unset on the fresh filter.
                switch (Filter)
                {
                    case SearchFilter.PackageId:
                        _packageFilter.PackageIDs =
                        [
                            SearchText,
                        ];
                        break;
                    case SearchFilter.PackageName:
                        _packageFilter.PackageName =
                        [
                            SearchText,
                        ];
                        break;
                    case SearchFilter.Description:
                        _packageFilter.Description =
                        [
                            SearchText,
                        ];
                        break;
                    case SearchFilter.Publisher:
                        _packageFilter.Publisher =
                        [
                            SearchText,
                        ];
                        break;
                }

                await LoadPackages();
            }
        }

        private bool CanShowPackages()
        {
            return !string.IsNullOrWhiteSpace(SearchText);
        }

        private async Task LoadPackages()
        {
            // Disabled here; LoadPage turns it back on once the page has been rebuilt.
            IsSearchEnabled = false;

            await LoadPage();

            // The count uses the same filter, including the offset, as the page request.
            // CreatePages needs both the count and the filled Packages, so it must run last.
            var result = await _packageManagerService.GetWinGetPackageCount(_packageFilter);
            PackagesCount = result?.Data ?? 0;

            CreatePages();
        }

        private async Task LoadPage()
        {
            // Handlers come off both the displayed and the cached models before rebuilding.
            // Otherwise old instances would keep writing into the cache after they are replaced.
            foreach (var package in Packages)
            {
                package.PropertyChanged -= OnPackagePropertyChanged;
            }

            foreach (var package in _cachedPackages)
            {
                package.PropertyChanged -= OnPackagePropertyChanged;
            }

            Packages.Clear();

            var result = await _packageManagerService.GetWinGetPackagesWithVersions(_packageFilter);
            if (result != null && result.Data.EmptyIfNull().Any())
            {
                // Sorting by name applies only within the page the service returned.
                var packages = result.Data.OrderBy(x => x.PackageName);
                foreach (var package in packages)
                {
                    // A blank description is shown as a localized placeholder. A blank or null
                    // publisher is normalized to an empty string.
                    if (string.IsNullOrWhiteSpace(package.Description))
                    {
                        package.Description = LocalizedStrings.WinGetCatalog_EmptyPackageDescription;
                    }

                    if (string.IsNullOrWhiteSpace(package.Publisher))
                    {
                        package.Publisher = string.Empty;
                    }

                    // Sort Versions from newest to oldest
                    if (package.Versions.Any())
                    {
                        package.Versions = package.Versions.OrderByDescending(x =>
                            {
                                // Unparseable strings sort as 0.0, so they land after real
                                // versions. For example, "1.10.0", "1.9" and "beta" order as
                                // 1.10.0, 1.9, beta. A single-number string such as "5" also fails
                                // TryParse and counts as 0.0.
                                var parsed = System.Version.TryParse(x.Version, out var version);
                                return parsed ? version : new System.Version(0, 0);
                            })
                            .ToList();
                    }

                    var model = new PatchManagementWinGetPackageModel(package);

                    // Restores a selection made on an earlier load onto the new model instance.
                    if (_cachedPackages.Any(x => x.Package.I3D == model.Package.I3D))
                    {
                        model.IsSelected = true;
                        var cachedVersion = _cachedPackages.First(x => x.Package.I3D == model.Package.I3D).SelectedVersion;
                        // Keeps the cached version when this package still lists its I3D;
                        // otherwise it falls back to the first entry, which is the newest after
                        // the sort above.
                        model.SelectedVersion = model.Package.Versions.FirstOrDefault(v => v.I3D == cachedVersion?.I3D) ??
                                                model.Package.Versions.FirstOrDefault();
                    }

                    // Runs after the cache check, so a pre-assigned package always shows the job's
                    // assigned version rather than a cached choice.
                    if (AlreadySelectedPackages.Any(x => x.WinGetPackageI3D == model.Package.I3D))
                    {
                        model.AlreadySelected = true;
                        model.IsSelected = true;
                        model.SelectedVersion = model.Package.Versions.FirstOrDefault(v => v.I3D == AlreadySelectedPackages
                                                                                                .First(x => x.WinGetPackageI3D ==
                                                                                                            model.Package.I3D)
                                                                                                .WinGetPackageVersionI3D) ??
                                                model.Package.Versions.FirstOrDefault();
                    }

                    Packages.Add(model);
                    // The handler is attached only after the restored flags are set, so restoring
                    // a selection does not add a second entry to the cache.
                    model.PropertyChanged += OnPackagePropertyChanged;
                }
            }

            IsSearchEnabled = true;
        }

        private void CreatePages()
        {
            // Uses decimal division so a partial page still counts. For example, 120 packages give
            // 120/50 = 2.4, rounded up to 3 pages; 0 packages give 0.
            TotalPages = (int)Math.Ceiling(PackagesCount / (decimal)PageLimit);
            
            // Every full load shows the first page, or page 0 when nothing came back.
            CurrentPage = Packages?.Any() == true ? 1 : 0;
        }

        private async Task MovePage(int count)
        {
            using (IsLoadingHelper.Set(x => IsLoading = x))
            {
                // The commands' can-execute checks keep the result within 1..TotalPages. The total
                // count is not refetched when paging.
                CurrentPage += count;

                _packageFilter.PageSize = PageLimit;
                // Converts the one-based page into a zero-based offset. For example, page 3 gives
                // (3-1)*50 = 100.
                _packageFilter.Offset = (CurrentPage - 1) * PageLimit;

                await LoadPage();
            }
        }

        private void MarkAlreadySelectedPackages()
        {
            // Nothing to mark when the list is null or empty.
            if (AlreadySelectedPackages == null || AlreadySelectedPackages.Any() == false)
            {
                return;
            }

            // Only the models on the current page are touched. LoadPage applies the same marking
            // to pages loaded later.
            foreach (var package in Packages)
            {
                var alreadySelected = AlreadySelectedPackages.Any(x => x.WinGetPackageI3D == package.Package.I3D);
                package.AlreadySelected = alreadySelected;

                if (alreadySelected)
                {
                    package.IsSelected = true;
                }
            }
        }

        private void OnPackagePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Keeps the cache in step with checkbox changes on the displayed models.
            if (e.PropertyName == nameof(PatchManagementWinGetPackageModel.IsSelected))
            {
                var model = (PatchManagementWinGetPackageModel)sender;
                var isSelected = model.IsSelected;

                // Only cache the packages that are selected
                if (isSelected)
                {
                    _cachedPackages.Add(model);
                }
                else
                {
                    // Removes by I3D rather than by instance, because the cached entry may be an
                    // older model for the same package.
                    _cachedPackages.RemoveAll(x => x.Package.I3D == model.Package.I3D);
                }
            }

            // Copies a version change onto the cached entry so SelectedPackages reports the
            // version the user chose, even when that entry is a different instance from the
            // displayed one.
            if (e.PropertyName == nameof(PatchManagementWinGetPackageModel.SelectedVersion))
            {
                var model = (PatchManagementWinGetPackageModel)sender;

                if (_cachedPackages.Any(x => x.Package.I3D == model.Package.I3D))
                {
                    var cached = _cachedPackages.First(x => x.Package.I3D == model.Package.I3D);
                    cached.SelectedVersion = model.SelectedVersion;
                }
            }
        }
    }
}
