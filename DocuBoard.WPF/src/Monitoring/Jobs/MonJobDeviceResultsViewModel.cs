/*
 * Shows one job's results for one device, one page at a time. Initialize stores the job and device
 * id, sets the window title and calls LoadJobs. LoadJobs sends the page number and page size to
 * IMonJobService. It then stores the returned page count and replaces Results. Next and Previous
 * move CurrentPage and start a reload without waiting for it. Changing EntriesPerPage goes back to
 * page 1 and reloads. CurrentPage, PageCount and CurrentPageText raise change notifications for
 * one another so the page label stays current.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Caliburn.Micro;
using Bradefen.Controls.Loading;
using Bradefen.Core.Extensions;
using Bradefen.Interfaces.RMMMonitoring.Jobs;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Jobs;
using DocuBoard.Contracts.Bradefen.Monitoring.Bundle;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Jobs.Entities;
using DevExpress.Mvvm;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Util.Extensions;
using ObservableCollections = System.Collections.ObjectModel.ObservableCollection<TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Jobs.MonJobDeviceResultDTO>;

namespace DocuBoard.WPF.Views.Monitoring.Jobs;

public class MonJobDeviceResultsViewModel : Screen, IViewModelWithLoading
{
    private readonly IMonJobService _monJobService;

    public ICommand PreviousCommand { get; set; }
    public ICommand NextCommand { get; set; }

    /// <summary>
    /// Starts on page 1 with 24 entries per page; the device id stays 0 until Initialize supplies
    /// it.
    /// </summary>
    public MonJobDeviceResultsViewModel(IMonJobService monJobService)
    {
        _monJobService = monJobService;
        CurrentPage = 1;
        EntriesPerPage = 24;
        _deviceI3D = 0;

        InitCommands();
    }

    /// <summary>
    /// Next is allowed while CurrentPage is below PageCount, and Previous while it is above 1.
    /// </summary>
    public void InitCommands()
    {
        NextCommand = new DelegateCommand(Next, CanNext);
        PreviousCommand = new DelegateCommand(Previous, CanPrevious);
    }

    private DocuBoard.WPF.Views.Monitoring.Jobs.Entities.MonJob _job;

    public DocuBoard.WPF.Views.Monitoring.Jobs.Entities.MonJob Job
    {
        get => _job;
        set => Set(ref _job, value);
    }

    private ObservableCollections _results;

    public ObservableCollections Results
    {
        get => _results;
        set => Set(ref _results, value);
    }

    private async Task Reload()
    {
        await LoadJobs();
    }

    /// <summary>
    /// LoadJobs reads Job.I3D and the stored device id, so both are assigned before it runs; the
    /// title joins the job name and device name with "  - ".
    /// </summary>
    public async Task Initialize(DocuBoard.WPF.Views.Monitoring.Jobs.Entities.MonJob job, int deviceI3D, string deviceName)
    {
        DisplayName = job.Name + "  - " + deviceName;
        Job = job;
        _deviceI3D = deviceI3D;

        await LoadJobs();
    }

    public async Task LoadJobs()
    {
        using (this.Loading(LocalizedStrings.JobDashboardViewModel_LoadingJobs))
        {
            // Each filter list holds a single element, so the request asks for exactly this device
            // and this job, with paging taken from CurrentPage and EntriesPerPage.
            var paged = await _monJobService.GetMonJobsPagedResults(new MonJobResultPagingRequest
            {
                Filter = new MonJobDeviceResultFilter
                {
                    DeviceI3Ds = _deviceI3D.ObjectToList(),
                    JobI3Ds = Job.I3D.ObjectToList(),
                },

                Page = CurrentPage,
                EntriesPerPage = EntriesPerPage,
            });

            PageCount = paged.PageCount;

            // One page is added to the reported count when the total is not a multiple of the page
            // size; for 50 entries at 24 per page, 50 % 24 = 2, so PageCount rises by one, while
            // 48 entries leave it as reported.
            if (paged.Count % EntriesPerPage != 0)
            {
                PageCount++;
            }

            NotifyOfPropertyChange(() => CurrentPageText);

            // A null or empty result becomes a new empty collection, so the bound list is cleared
            // instead of being set to null.
            if (paged.Result.IsNullOrEmpty() == true)
            {
                Results = new ObservableCollections();
                return;
            }

            Results = paged.Result.ToObservableCollection();
        }
    }

    public void Next()
    {
        // The reload is not awaited; LoadJobs reads CurrentPage before its first await, so the
        // request already uses the new page number.
        CurrentPage++;
        Reload().Forget();
        NotifyOfPropertyChange(() => CurrentPageText);
    }

    public void Previous()
    {
        CurrentPage--;
        Reload().Forget();
        NotifyOfPropertyChange(() => CurrentPageText);
    }

    public bool CanNext()
    {
        return CurrentPage < PageCount;
    }

    public bool CanPrevious()
    {
        return CurrentPage > 1;
    }

    private int _entriesPerPage;

    public int EntriesPerPage
    {
        get => _entriesPerPage;
        set
        {
            // Assigning the same page size returns early, so it neither resets the page nor
            // reloads.
            if (value == _entriesPerPage)
            {
                return;
            }
            _entriesPerPage = value;
            NotifyOfPropertyChange();
            
            //reset to first page and reload
            CurrentPage = 1;
            Reload().Forget();
            NotifyOfPropertyChange(() => CurrentPageText);
        }
    }

    private int _pageCount;

    public int PageCount
    {
        get => _pageCount;
        set
        {
            if (value == _pageCount)
            {
                return;
            }
            _pageCount = value;
            NotifyOfPropertyChange();
            // CurrentPageText is built from this value, so its change is raised as well.
            NotifyOfPropertyChange(() => CurrentPageText);
        }
    }

    /// <summary>
    /// Concatenates CurrentPage, the localized separator and PageCount with no added spaces, so
    /// page 2 of 5 appears as 2, the separator, then 5.
    /// </summary>
    public string CurrentPageText => CurrentPage + LocalizedStrings.EventlogDashboardViewModel_Von + PageCount;

    private int _currentPage;

    public int CurrentPage
    {
        get => _currentPage;
        set
        {
            if (value == _currentPage)
            {
                return;
            }
            _currentPage = value;
            NotifyOfPropertyChange();
            NotifyOfPropertyChange(() => CurrentPageText);
        }
    }

    /// <summary>
    /// IsLoading and LoadingMessage are the members this class provides for IViewModelWithLoading.
    /// </summary>
    private bool _isLoading;

    public bool IsLoading
    {
        get => _isLoading;
        set => Set(ref _isLoading, value);
    }

    private string _loadingMessage;

    public string LoadingMessage
    {
        get => _loadingMessage;
        set => Set(ref _loadingMessage, value);
    }

    /// <summary>
    /// Device id used as the single device filter in LoadJobs; it is set only by Initialize.
    /// </summary>
    private int _deviceI3D;
}
