/*
 * Backs a wizard that handles the service articles linked to one employee, in three modes:
 * assigning existing articles to that employee, creating new articles, and copying selected
 * articles into new ones. InitializeWizard resets all lists, builds the wizard pages for the
 * chosen mode and starts Load. Load fetches lookup data through the connector and fills the
 * assignment list. The page commands then send the results back through the same connector. Each
 * mode's pages call the After and Before handlers, which either save, move between pages, or drop
 * the wizard by setting WizardHelper to null. After new or copied articles are saved, the wizard
 * restarts in assignment mode, so they can be linked right away.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Controls.EmployeeManagement.Interfaces;
using Bradefen.Controls.Loading;
using Bradefen.Controls.Wizard;
using Bradefen.Controls.EmployeeManagement.EmployeeArticleManagement.WizardPages;
using Bradefen.BusinessLogic.Warehousing;
using Bradefen.Core.Extensions;
using Bradefen.Data.WebServices.EmployeeArea;
using Bradefen.Data.WebServices.Merchandise.MaterialGroups;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Data.WebServices.Warehousing;
using DevExpress.Mvvm;
using DevExpress.Xpf.Core;
using System.Collections.ObjectModel;
using System.Windows.Input;
using System.Text;
using Bradefen.Interfaces.BL;

namespace Bradefen.Controls.EmployeeManagement.EmployeeArticleManagement
{
    public class EmployeeArticleManagementViewModel : BindableBase, IViewModelWithLoading
    {
        #region Fields

        /// <summary>
        /// The only data source: every read and save in this class goes through this connector.
        /// </summary>
        private readonly IEmployeeManagementConnector _employeeManagementConnector;
        /// <summary>
        /// The employee whose article links are read and written. Records for other employee I3Ds
        /// are only used to exclude articles.
        /// </summary>
        private readonly int _appUserI3D;

        /// <summary>
        /// Set by Load and read again when new articles are saved. Its ServiceArticleMaterialgroup
        /// limits which articles are listed and picks the material group of saved articles.
        /// </summary>
        private GlobalCustomerSettingsDTO _globalCustomerSettings;
        /// <summary>
        /// Readonly, so the list instance is never replaced; Load appends the active groups so a
        /// material group ID can later be resolved to its I3D.
        /// </summary>
        private readonly IList<MaterialGroupPreviewDTO> _materialGroupPreviews;

        /// <summary>
        /// Null while no wizard is active. The handlers set it to null to end the wizard and
        /// replace it when the wizard restarts.
        /// </summary>
        private WizardHelperViewModel<EmployeeArticleManagementViewModel> _wizardHelper;
        private EmployeeArticleManagementMode _employeeArticleManagementMode;
        private ObservableCollection<ArticleUnitDTO> _articleUnits;

        /// <summary>
        /// Reset by InitializeWizard but never filled in this class.
        /// </summary>
        private ObservableCollection<ServiceArticleViewModel> _serviceArticles;
        /// <summary>
        /// Every article shown for choosing, in assignment and copy mode.
        /// SelectedAssignmentServiceArticles holds a subset of these same instances.
        /// </summary>
        private ObservableCollection<ServiceArticleViewModel> _assignmentServiceArticles;
        private ObservableCollection<ServiceArticleViewModel> _selectedAssignmentServiceArticles;
        /// <summary>
        /// Editable articles to be saved; in copy mode each one holds the source article's I3D in
        /// ExistingArticleI3D.
        /// </summary>
        private ObservableCollection<ServiceArticleViewModel> _newServiceArticles;
        private ServiceArticleViewModel _selectedNewServiceArticle;

        #endregion

        #region Commands

        /// <summary>
        /// After handlers save or move forward and Before handlers go back or end the wizard; the
        /// After handlers are async because they call the connector.
        /// </summary>
        public ICommand AfterServiceArticleSelectionCommand { get; }
        public ICommand BeforeServiceArticleSelectionCommand { get; }
        public ICommand AfterServiceArticleNewCommand { get; }
        public ICommand BeforeServiceArticleNewCommand { get; }

        #endregion

        #region Properties

        public WizardHelperViewModel<EmployeeArticleManagementViewModel> WizardHelper
        {
            get => _wizardHelper;
            set => SetProperty(ref _wizardHelper, value, () => WizardHelper);
        }

        public EmployeeArticleManagementMode EmployeeArticleManagementMode
        {
            get => _employeeArticleManagementMode;
            set => SetProperty(ref _employeeArticleManagementMode, value, () => EmployeeArticleManagementMode);
        }

        public ObservableCollection<ArticleUnitDTO> ArticleUnits
        {
            get => _articleUnits;
            set => SetProperty(ref _articleUnits, value, () => ArticleUnits);
        }

        /// <summary>
        /// The getter builds a new list on every read, so bindings get a fresh instance each time,
        /// with keys 10 and 11.
        /// </summary>
        public List<KeyValuePair<int, string>> SpecialArticleKinds => new List<KeyValuePair<int, string>>()
        {
            new KeyValuePair<int, string>(10, "Anfahrtsartikel"),
            new KeyValuePair<int, string>(11, "Abfahrtsartikel")
        };

        public ObservableCollection<ServiceArticleViewModel> ServiceArticles
        {
            get => _serviceArticles;
            set => SetProperty(ref _serviceArticles, value, () => ServiceArticles);
        }

        public ObservableCollection<ServiceArticleViewModel> AssignmentServiceArticles
        {
            get => _assignmentServiceArticles;
            set => SetProperty(ref _assignmentServiceArticles, value, () => AssignmentServiceArticles);
        }

        /// <summary>
        /// In assignment mode Load preselects the current links here, and
        /// AfterServiceArticleSelection saves exactly this set.
        /// </summary>
        public ObservableCollection<ServiceArticleViewModel> SelectedAssignmentServiceArticles
        {
            get => _selectedAssignmentServiceArticles;
            set => SetProperty(ref _selectedAssignmentServiceArticles, value, () => SelectedAssignmentServiceArticles);
        }

        public ObservableCollection<ServiceArticleViewModel> NewServiceArticles
        {
            get => _newServiceArticles;
            set => SetProperty(ref _newServiceArticles, value, () => NewServiceArticles);
        }

        public ServiceArticleViewModel SelectedNewServiceArticle
        {
            get => _selectedNewServiceArticle;
            set => SetProperty(ref _selectedNewServiceArticle, value, () => SelectedNewServiceArticle);
        }

        #endregion

        #region Constructor

        /// <summary>
        /// ServiceArticles and NewServiceArticles stay null until InitializeWizard runs, so it must
        /// be called before any page command fires.
        /// </summary>
        public EmployeeArticleManagementViewModel(IEmployeeManagementConnector employeeManagementConnector, int appUserI3D)
        {
            _employeeManagementConnector = employeeManagementConnector;
            _appUserI3D = appUserI3D;

            _materialGroupPreviews = new List<MaterialGroupPreviewDTO>();

            ArticleUnits = new ObservableCollection<ArticleUnitDTO>();
            AssignmentServiceArticles = new ObservableCollection<ServiceArticleViewModel>();
            SelectedAssignmentServiceArticles = new ObservableCollection<ServiceArticleViewModel>();

            AfterServiceArticleSelectionCommand = new AsyncCommand(AfterServiceArticleSelection);
            BeforeServiceArticleSelectionCommand = new DelegateCommand(BeforeServiceArticleSelection);

            AfterServiceArticleNewCommand = new AsyncCommand(AfterServiceArticleNew);
            BeforeServiceArticleNewCommand = new DelegateCommand(BeforeServiceArticleNew);
        }

        #endregion

        #region Methods

        #region Initialize

        /// <summary>
        /// Is called both from outside and after a successful save, so it rebuilds every collection
        /// instead of adding to the old ones.
        /// </summary>
        public void InitializeWizard(EmployeeArticleManagementMode employeeArticleManagementMode)
        {
            EmployeeArticleManagementMode = employeeArticleManagementMode;

            // New instances here keep Load's AddRange from stacking on the rows of an earlier run.
            ArticleUnits = new ObservableCollection<ArticleUnitDTO>();
            ServiceArticles = new ObservableCollection<ServiceArticleViewModel>();
            AssignmentServiceArticles = new ObservableCollection<ServiceArticleViewModel>();
            SelectedAssignmentServiceArticles = new ObservableCollection<ServiceArticleViewModel>();
            NewServiceArticles = new ObservableCollection<ServiceArticleViewModel>();
            SelectedNewServiceArticle = null;

            // Copy mode has two steps: choose sources, then edit the copies. Assignment and New
            // each have only one step.
            switch (employeeArticleManagementMode)
            {
                case EmployeeArticleManagementMode.Assignment:

                    WizardHelper = new WizardHelperViewModel<EmployeeArticleManagementViewModel>(this)
                    {
                        Pages =
                        {
                            new SeparatorWizardPageViewModel<EmployeeArticleManagementViewModel>("Schritt 1: Zuordnen"),
                            new ServiceArticleSelectionViewModel(
                                new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Bradefen.Controls;component/Resources/Icons/32x32/Add.png")),
                                "Artikel auswählen")
                        }
                    };

                    break;

                case EmployeeArticleManagementMode.New:

                    WizardHelper = new WizardHelperViewModel<EmployeeArticleManagementViewModel>(this)
                    {
                        Pages =
                        {
                            new SeparatorWizardPageViewModel<EmployeeArticleManagementViewModel>("Schritt 1: Anlegen"),
                            new ServiceArticleNewViewModel(
                                new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Bradefen.Controls;component/Resources/Icons/32x32/Add.png")),
                                "Neue Artikel")
                        }
                    };

                    break;

                case EmployeeArticleManagementMode.Copy:

                    WizardHelper = new WizardHelperViewModel<EmployeeArticleManagementViewModel>(this)
                    {
                        Pages =
                        {
                            new SeparatorWizardPageViewModel<EmployeeArticleManagementViewModel>("Schritt 1: Auswählen"),
                            new ServiceArticleSelectionViewModel(
                                new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Bradefen.Controls;component/Resources/Icons/32x32/Copy.png")),
                                "Artikel auswählen"),
                            new SeparatorWizardPageViewModel<EmployeeArticleManagementViewModel>("Schritt 2: Anlegen"),
                            new ServiceArticleNewViewModel(
                                new System.Windows.Media.Imaging.BitmapImage(new Uri("pack://application:,,,/Bradefen.Controls;component/Resources/Icons/32x32/Copy.png")),
                                "Artikel anlegen")
                        }
                    };

                    break;
            }

            // Load runs until its first await and then returns its task, so the first page is
            // shown while the lookups are still completing.
            Load();
            WizardHelper.NavigateToFirstPage();
        }

        /// <summary>
        /// Three independent lookups run together. The article query follows because it needs the
        /// service-article material group from the settings. What else happens depends on the mode.
        /// </summary>
        private async Task Load()
        {
            // The using block disposes the loading scope once all awaits finish or an exception
            // leaves the block.
            using (this.Loading("Lade Daten"))
            {
                var loadGlobalCustomerSettings = _employeeManagementConnector.GetGlobalCustomerSettingsAsync();
                var loadArticleUnits = _employeeManagementConnector.GetArticleUnitsAsync(new ArticleUnitFilter());
                var loadMaterialGroupPreviews = _employeeManagementConnector.GetActiveMaterialGroupsAsync();

                // After WhenAll all three tasks are complete, so reading .Result below does not
                // block.
                await Task.WhenAll(
                    loadGlobalCustomerSettings,
                    loadArticleUnits,
                    loadMaterialGroupPreviews
                );

                _globalCustomerSettings = loadGlobalCustomerSettings.Result.Data;
                ArticleUnits.AddRange(loadArticleUnits.Result.Data);
                _materialGroupPreviews.AddRange(loadMaterialGroupPreviews.Result.Data);

                // Only articles in the service-article material group from the global settings are
                // fetched.
                var articlePreviewsResult = await _employeeManagementConnector.GetPreviewArticlesAsync(new ArticleCompactFilter()
                {
                    MaterialGroupID = _globalCustomerSettings.ServiceArticleMaterialgroup
                });

                if (EmployeeArticleManagementMode == EmployeeArticleManagementMode.Assignment)
                {
                    var employeeArticlesResult =
                        await _employeeManagementConnector.GetEmployeeArticlesAsync();

                    // The three queries below are deferred and are evaluated again on each
                    // Contains call. Foreign means linked to any other employee.
                    var foreignArticleI3Ds = employeeArticlesResult.Data.Where(employeeArticleDTO => employeeArticleDTO.EmployeeI3D != _appUserI3D)
                        .Select(employeeArticleDTO => employeeArticleDTO.ArticleI3D);

                    var assignedArticleI3Ds = employeeArticlesResult.Data.Where(employeeArticleDTO => employeeArticleDTO.EmployeeI3D == _appUserI3D)
                        .Select(employeeArticleDTO => employeeArticleDTO.ArticleI3D);

                    // An article counts as default when any record for an assigned article has
                    // Default set.
                    var defaultArticleI3Ds = employeeArticlesResult.Data.Where(employeeArticleDTO => assignedArticleI3Ds.Contains(employeeArticleDTO.ArticleI3D) && employeeArticleDTO.Default)
                        .Select(employeeArticleDTO => employeeArticleDTO.ArticleI3D);

                    // Example: links A(user, default) and B(other employee), previews A, B and C.
                    // Then foreign={B}, assigned={A}, default={A}, unassigned={C}, so the list
                    // shows A, preselected and default, then C, and B is hidden.
                    var unassignedArticleI3Ds = articlePreviewsResult.Data.Where(articlePreviewDTO => !foreignArticleI3Ds.Contains(articlePreviewDTO.I3D) && !assignedArticleI3Ds.Contains(articlePreviewDTO.I3D))
                        .Select(articlePreviewDTO => articlePreviewDTO.I3D);

                    // Assigned articles are added to both lists. The same instance sits in each,
                    // so the grid shows them as already chosen.
                    foreach (var articlePreviewDTO in articlePreviewsResult.Data.Where(articlePreviewDTO => assignedArticleI3Ds.Contains(articlePreviewDTO.I3D)))
                    {
                        // InternalCompanyEK and SpecialArticleKind come from the first link record
                        // with this article I3D; the filter above means one exists.
                        var serviceArticleViewModel = new ServiceArticleViewModel(articlePreviewDTO)
                        {
                            IsDefault = defaultArticleI3Ds.Contains(articlePreviewDTO.I3D),
                            InternalCompanyEK = employeeArticlesResult.Data.FirstOrDefault(x => x.ArticleI3D == articlePreviewDTO.I3D).InternalCompanyEK,
                            SpecialArticleKind = (int?)employeeArticlesResult.Data.FirstOrDefault(x => x.ArticleI3D == articlePreviewDTO.I3D).SpecialArticleKind
                        };

                        AssignmentServiceArticles.Add(serviceArticleViewModel);
                        SelectedAssignmentServiceArticles.Add(serviceArticleViewModel);
                    }

                    // Unassigned articles are listed but not preselected.
                    foreach (var articlePreviewDTO in articlePreviewsResult.Data.Where(articlePreviewDTO => unassignedArticleI3Ds.Contains(articlePreviewDTO.I3D)))
                    {
                        AssignmentServiceArticles.Add(new ServiceArticleViewModel(articlePreviewDTO));
                    }
                }
                else if (EmployeeArticleManagementMode == EmployeeArticleManagementMode.Copy)
                {
                    // Copy mode offers every service article as a source, whoever it is linked to.
                    foreach (var articlePreviewDTO in articlePreviewsResult.Data)
                    {
                        AssignmentServiceArticles.Add(new ServiceArticleViewModel(articlePreviewDTO));
                    }
                }
            }
        }

        #endregion

        #region Command Handler

        /// <summary>
        /// In assignment mode this saves and ends the wizard; in copy mode it turns the chosen
        /// sources into editable copies and moves to the next page.
        /// </summary>
        private async Task AfterServiceArticleSelection()
        {
            switch (EmployeeArticleManagementMode)
            {
                case EmployeeArticleManagementMode.Assignment:

                    // Builds one link record per selected article for the current employee.
                    // Articles left unselected are not in the list sent below.
                    List<EmployeeArticleDTO2> employeeArticles = SelectedAssignmentServiceArticles.Select(employeeArticleAssignmentViewModel => new EmployeeArticleDTO2
                    {
                        ArticleI3D = employeeArticleAssignmentViewModel.ArticleI3D,
                        Code = employeeArticleAssignmentViewModel.ArticleCode,
                        Default = employeeArticleAssignmentViewModel.IsDefault,
                        EmployeeI3D = _appUserI3D,
                        InternalCompanyEK = employeeArticleAssignmentViewModel.InternalCompanyEK,
                        SpecialArticleKind = (EmployeeSpecialArticleKind?)employeeArticleAssignmentViewModel.SpecialArticleKind
                    }).ToList();

                    // The returned result is not checked; the wizard is ended in either case.
                    await _employeeManagementConnector.SetEmployeeArticlesAsync(_appUserI3D, employeeArticles);

                    WizardHelper = null;

                    break;

                case EmployeeArticleManagementMode.Copy:

                    {
                        // Rebuilt on each forward step, so going back and picking again does not
                        // keep copies of an earlier choice.
                        NewServiceArticles = new ObservableCollection<ServiceArticleViewModel>();

                        if (SelectedAssignmentServiceArticles.Count > 0)
                        {
                            foreach (var serviceArticleViewModel in SelectedAssignmentServiceArticles)
                            {
                                NewServiceArticles.Add(NewServiceArticleViewModel(serviceArticleViewModel));
                            }
                        }

                        WizardHelper.NavigateToNextPageCommand.Execute(null);
                        break;
                    }
            }
        }

        /// <summary>
        /// Leaving the selection page backward ends the wizard in every mode.
        /// </summary>
        private void BeforeServiceArticleSelection()
        {
            WizardHelper = null;
        }

        /// <summary>
        /// Checks all article codes first and saves nothing if any code is already in use.
        /// Otherwise it creates each article and restarts the wizard in assignment mode.
        /// </summary>
        private async Task AfterServiceArticleNew()
        {
            switch (EmployeeArticleManagementMode)
            {
                case EmployeeArticleManagementMode.New:
                case EmployeeArticleManagementMode.Copy:

                    {
                        // Collects every clashing code so one message can list them all.
                        var existsError = new StringBuilder();

                        foreach (var newServiceArticleViewModel in NewServiceArticles)
                        {
                            // One query per article; any result for the code counts as a clash.
                            var exists = await _employeeManagementConnector.GetPreviewArticlesAsync(new ArticleCompactFilter
                            {
                                ArticleCode = newServiceArticleViewModel.ArticleCode
                            });

                            if (exists.Data.Count > 0)
                            {
                                existsError.Append(newServiceArticleViewModel.ArticleCode + ", ");
                            }
                        }

                        if (existsError.Length > 0)
                        {
                            // Removes the trailing ", " left by the loop; for example "X1, X2, "
                            // becomes "X1, X2".
                            existsError.Remove(existsError.Length - 2, 2);

                            DXMessageBox.Show($"Folgende Artikelcodes existieren bereits:{Environment.NewLine}{existsError}", "Artikelcode existiert bereits");
                        }
                        else
                        {
                            // Resolves the service material group ID to its I3D through the lookup
                            // from Load; if no group matches, the articles are saved with a null
                            // group.
                            int? materialGroupI3D = _materialGroupPreviews.FirstOrDefault(materialGroupPreviewDTO => materialGroupPreviewDTO.MaterialGroupID == _globalCustomerSettings.ServiceArticleMaterialgroup)?.I3D;

                            foreach (var newServiceArticleViewModel in NewServiceArticles)
                            {
                                // ExistingArticleI3D 0 marks a plain new article; any other value
                                // is a copy source, so the full source article is loaded and its
                                // fields not edited here are kept.
                                var articleDTOResult = newServiceArticleViewModel.ExistingArticleI3D == 0
                                    ? await _employeeManagementConnector.GetNewArticleAsync()
                                    : await _employeeManagementConnector.GetArticleByArticleI3D(newServiceArticleViewModel.ExistingArticleI3D);

                                // Setting I3D to 0 makes the copy match a fresh article, so the
                                // save below is not tied to the source record.
                                if (newServiceArticleViewModel.ExistingArticleI3D != 0)
                                    articleDTOResult.Data.I3D = 0;

                                articleDTOResult.Data.MaterialGroupI3D = materialGroupI3D;
                                articleDTOResult.Data.ArticleCode = newServiceArticleViewModel.ArticleCode;
                                articleDTOResult.Data.ShortDescription = newServiceArticleViewModel.ShortDescription;
                                articleDTOResult.Data.Description = newServiceArticleViewModel.Description;
                                articleDTOResult.Data.Price1 = Convert.ToDouble(newServiceArticleViewModel.Price1);
                                articleDTOResult.Data.PurchasePrice = Convert.ToDouble(newServiceArticleViewModel.PurchasePrice);
                                articleDTOResult.Data.ArticleUnitI3D = newServiceArticleViewModel.ArticleUnitI3D;
                                articleDTOResult.Data.WorkUnitFactor = newServiceArticleViewModel.WorkUnitFactor;

                                var saveArticleResult = await _employeeManagementConnector.SaveArticleAsync(articleDTOResult.Data);

                                // A failed save shows a message for that article only; the loop
                                // goes on with the rest.
                                if (saveArticleResult.Status != ResultStatus.Successful)
                                {
                                    DXMessageBox.Show("Die Artikel konnten nicht gespeichert werden:" + Environment.NewLine + saveArticleResult.Message, "Es ist ein Fehler aufgetreten");
                                }
                            }

                            // Runs even if some saves failed. Assignment mode reloads the article
                            // list, so the new articles can be linked at once.
                            InitializeWizard(EmployeeArticleManagementMode.Assignment);
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// New mode has no earlier page, so going back ends the wizard. Copy mode returns to the
        /// source selection.
        /// </summary>
        private void BeforeServiceArticleNew()
        {
            switch (EmployeeArticleManagementMode)
            {
                case EmployeeArticleManagementMode.New:

                    WizardHelper = null;

                    break;

                case EmployeeArticleManagementMode.Copy:

                    WizardHelper.NavigateToPreviousPageCommand.Execute(null);

                    break;
            }
        }

        #endregion

        #region Helper

        /// <summary>
        /// Copies the editable fields into a new instance so edits to the copy leave the source row
        /// unchanged. ExistingArticleI3D keeps the source I3D for the save step.
        /// </summary>
        private ServiceArticleViewModel NewServiceArticleViewModel(ServiceArticleViewModel serviceArticleViewModel)
        {
            return new ServiceArticleViewModel
            {
                ExistingArticleI3D = serviceArticleViewModel.ArticleI3D,
                ArticleCode = serviceArticleViewModel.ArticleCode,
                ShortDescription = serviceArticleViewModel.ShortDescription,
                Description = serviceArticleViewModel.Description,
                Price1 = serviceArticleViewModel.Price1,
                PurchasePrice = serviceArticleViewModel.PurchasePrice,
                ArticleUnitI3D = serviceArticleViewModel.ArticleUnitI3D,
                WorkUnitFactor = serviceArticleViewModel.WorkUnitFactor,
            };
        }

        #endregion

        #endregion

        #region Unneeded

        /// <summary>
        /// Explicit interface members keep loading state in BindableBase's property storage rather
        /// than in declared fields.
        /// </summary>
        bool IViewModelWithLoading.IsLoading
        {
            get => GetProperty(() => ((IViewModelWithLoading)this).IsLoading);
            set => SetProperty(() => ((IViewModelWithLoading)this).IsLoading, value);
        }

        string IViewModelWithLoading.LoadingMessage
        {
            get => GetProperty(() => ((IViewModelWithLoading)this).LoadingMessage);
            set => SetProperty(() => ((IViewModelWithLoading)this).LoadingMessage, value);
        }

        #endregion
    }
}
