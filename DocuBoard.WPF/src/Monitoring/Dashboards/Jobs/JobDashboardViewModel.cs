/*
 * A WPF view model for a paged grid of monitoring job results on server and workstation devices. A
 * load gathers devices, either per customer in a given list or all at once, and keeps only servers
 * and workstations. It then fetches the jobs that match the repeat and job-type filters and asks
 * the job service for one page of device results. The rows are sorted newest first, and in the
 * all-devices path they also carry customer names. CurrentPage, EntriesPerPage and PageCount drive
 * the Next and Previous commands, and a new page size or search text resets to page 1 and starts
 * Reload without awaiting it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Jobs;
using Caliburn.Micro;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Interfaces.RMMMonitoring.Jobs;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring.Bundle;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.Monitoring.Dashboards.CheckResultsOverview;
using DocuBoard.WPF.Views.Monitoring.Dashboards.Device;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Util.Extensions;
using Bradefen.Controls.Loading;
using DocuBoard.WPF.Constants;


namespace DocuBoard.WPF.Views.Monitoring.Dashboards.Jobs
{
	public class JobDashboardViewModel : Screen, ICheckResultDashboardTab, IViewModelWithLoading
	{
		private readonly IMonJobService _jobService;
		private readonly IAssetManagementServerService _serverService;
		private readonly ICustomerService _customerService;
		private ObservableCollection<MonDeviceDashboardJobResultModel> _jobResults;

		/// <summary>
		/// Holds the last customer list passed to LoadData; while it is null, Reload takes the
		/// all-devices path.
		/// </summary>
		private List<int> _customerI3Ds;
		private bool _isWithCustomer;

		public JobDashboardViewModel(IMonJobService jobService, IAssetManagementServerService serverService, ICustomerService customerService)
		{
			LayoutKey = "EmailDashboard";
			_jobService = jobService;
			_serverService = serverService;
			_customerService = customerService;

			// Paging starts on page 1 with 16 rows; the backing fields are set directly so no
			// change notifications fire during construction.
			_currentPage = 1;
			_entriesPerPage = 16;

			InitCommands();
		}

		public void InitCommands()
		{
			RefreshCommand = new AsyncCommand(Reload);
			NextCommand = new DelegateCommand(Next, CanNext);
			PreviousCommand = new DelegateCommand(Previous, CanPrevious);
		}

		/// <summary>
		/// Repeats whichever kind of load ran last, so refresh and paging keep the same customer
		/// scope.
		/// </summary>
		private async Task Reload()
		{
			if (_customerI3Ds == null)
			{
				await LoadData();
			}
			else
			{
				await LoadData(_customerI3Ds);
			}
		}

		public async Task LoadData(List<int> customerI3Ds)
		{
			using (this.Loading(LocalizedStrings.JobDashboardViewModel_LoadingJobs))
			{
				var devices = await LoadDevices(customerI3Ds);

				// With no server or workstation devices the method clears JobResults and PageCount
				// and returns early.
				if (!devices.Any())
				{
					JobResults = new ObservableCollection<MonDeviceDashboardJobResultModel>();
					PageCount = 0;
					return;
				}

				// The device ids limit the paged request to the devices just loaded, and the
				// current page and page size are passed through unchanged.
				var (results, jobs, count, pageCount) = await LoadJobPagingResults(devices.Select(x => x.I3D).ToList(), CurrentPage, EntriesPerPage);
				PageCount = pageCount;
				// A remainder adds one page on top of the service's page count: with 35 results
				// and 16 per page, 35 % 16 = 3, so PageCount becomes the returned value plus one.
				// Empty results give count 0, so PageCount stays 0.
				if (count % EntriesPerPage != 0)
				{
					PageCount++;
				}

				NotifyOfPropertyChange(() => CurrentPageText);

				CreateJobResults(results, jobs, devices);
			}
		}

		public async Task LoadData()
		{
			using (this.Loading(LocalizedStrings.JobDashboardViewModel_LoadingJobs))
			{
				// Marks the view as showing customer names, which only this overload fills in.
				IsWithCustomer = true;

				var devices = await LoadDevices();

				// As in the customer overload, an empty device list clears the results and page count.
				if (!devices.Any())
				{
					JobResults = new ObservableCollection<MonDeviceDashboardJobResultModel>();
					PageCount = 0;
					return;
				}

				// Customers are fetched once per load and matched to devices through CustomerI3D
				// when the rows are built.
				var customers = await _customerService.SearchCustomersWithAssetManagementEntrys("");

				var (results, jobs, count, pageCount) = await LoadJobPagingResults(devices.Select(x => x.I3D).ToList(), CurrentPage, EntriesPerPage);
				PageCount = pageCount;
				if (count % EntriesPerPage != 0)
				{
					PageCount++;
				}

				NotifyOfPropertyChange(() => CurrentPageText);

				// A null Data is replaced by an empty list, so every row then gets a null customer
				// name instead of throwing.
				CreateJobResultsWithCustomer(results, jobs, devices, customers.Data ?? new List<CustomerPreviewDTO>());
			}
		}

		/// <summary>
		/// Queries results in batches of at most 500 distinct device ids, and only for jobs whose
		/// timing repeats; a null Repeat counts as false.
		/// </summary>
		private async Task<(List<MonJobDeviceResultDTO> results, List<MonJobDTO> jobs)> LoadJobResults(List<int> deviceI3Ds)
		{
			var results = new List<MonJobDeviceResultDTO>();

			var jobs = await _jobService.GetMonJobs(new MonJobFilter
			{
				LoadDeviceJobs = true,
			});

			foreach (var batch in deviceI3Ds.Distinct().Batch(500).ToList())
			{
				results.AddRange(
				await _jobService.GetMonJobDeviceResults(new MonJobDeviceResultFilter
				{
					DeviceI3Ds = batch.Distinct().ToList(),
					JobI3Ds = jobs.Where(x => x.TimingSetting.Repeat.GetValueOrDefault()).Select(x => x.I3D).ToList()
				}));
			}

			// When no results are found, both lists come back null rather than empty.
			return results.Any() ? (results, jobs) : (null, null);
		}

		/// <summary>
		/// When no job matches the filters, the paged endpoint is never called and the method
		/// returns empty lists with zero counts. A null or empty Result from the service gives the
		/// same empty result.
		/// </summary>
		private async Task<(List<MonJobDeviceResultDTO> results, List<MonJobDTO> jobs, int totalCount, int pageCount)> LoadJobPagingResults(List<int> deviceI3Ds, int page, int entriesPerPage)
		{
			var filter = new MonJobFilter
			{
				LoadDeviceJobs = true,
				RepeatFilter = RepeatFilter
			};

			// A null or empty selection leaves JobTypes unset, so jobs of every type are loaded.
			if (SelectedJobTypes != null && SelectedJobTypes.Any())
			{
				filter.JobTypes = SelectedJobTypes;
			}

			var jobs = await _jobService.GetMonJobs(filter);

			var jobI3Ds = jobs.Select(x => x.I3D).ToList();

			if (!jobI3Ds.Any())
			{
				return (new List<MonJobDeviceResultDTO>(), new List<MonJobDTO>(), 0,0);
			}

			var result = await _jobService.GetMonJobsPagedResults(new MonJobResultPagingRequest
			{
				Filter = new MonJobDeviceResultFilter() { DeviceI3Ds = deviceI3Ds, JobI3Ds = jobI3Ds},
				Page = page,
				EntriesPerPage = entriesPerPage,
				JobNameSearchText = JobNameSearchText
			});

			return !result.Result.EmptyIfNull().Any() ? (new List<MonJobDeviceResultDTO>(), new List<MonJobDTO>(), 0, 0) : (result.Result.ToList(), jobs, result.Count, result.PageCount);
		}

		/// <summary>
		/// The list is stored before any request is made, so later reloads use this customer scope
		/// even if this load fails. Each customer gets its own request, failed requests are skipped
		/// without notice, and an empty list yields no devices.
		/// </summary>
		private async Task<List<AssetManagementDeviceDTO>> LoadDevices(List<int> customerI3Ds)
		{
			_customerI3Ds = customerI3Ds;
			var devices = new List<AssetManagementDeviceDTO>();

			foreach (var id in customerI3Ds)
			{
				var result = await _serverService.GetAssetManagementDeviceByFilter(new AssetManagementDeviceFilter
				{
					CustomerI3D = id
				});

				if (result.IsSuccess)
				{
					devices.AddRange(result.Data.Result.Where(x => x.DeviceClass == DeviceClass.Server || x.DeviceClass == DeviceClass.Workstation));
				}
			}

			return devices;
		}

		private async Task<List<AssetManagementDeviceDTO>> LoadDevices()
		{
			var result = await _serverService.GetAssetManagementDeviceByFilter(new AssetManagementDeviceFilter());

			// A failed request yields an empty list, which makes LoadData clear the grid.
			if (!result.IsSuccess)
			{
				return new List<AssetManagementDeviceDTO>();
			}

			return result.Data.Result.Where(x => x.DeviceClass == DeviceClass.Server || x.DeviceClass == DeviceClass.Workstation).ToList();
		}

		private void CreateJobResults(List<MonJobDeviceResultDTO> results, List<MonJobDTO> jobs, List<AssetManagementDeviceDTO> devices)
		{
			// Each result looks up its job and device by id with a linear search; when no match is
			// found, the job or device name is null.
			JobResults = results.OrderByDescending(x => x.ExecutedAt).Select(x => new MonDeviceDashboardJobResultModel(jobs.FirstOrDefault(y => y.I3D == x.JobI3D), x, devices.FirstOrDefault(z => z.I3D == x.DeviceI3D)?.ShortName)).ToObservableCollection();
		}

		private void CreateJobResultsWithCustomer(List<MonJobDeviceResultDTO> results, List<MonJobDTO> jobs, List<AssetManagementDeviceDTO> devices, List<CustomerPreviewDTO> customers)
		{
			// The customer name is resolved through the result's device; a result whose device is
			// not in the list gets no customer name.
			JobResults = results.OrderByDescending(x => x.ExecutedAt).
				Select(monJobDeviceResultDto => new MonDeviceDashboardJobResultModel(jobs.FirstOrDefault(monJobDto => monJobDto.I3D == monJobDeviceResultDto.JobI3D), monJobDeviceResultDto, devices.FirstOrDefault(deviceDto => deviceDto.I3D == monJobDeviceResultDto.DeviceI3D)?.ShortName,
						customers.FirstOrDefault(customer => customer.I3D == devices.FirstOrDefault(deviceDto => deviceDto.I3D == monJobDeviceResultDto.DeviceI3D)?.CustomerI3D)?.Name)).ToObservableCollection();
		}

		public ObservableCollection<MonDeviceDashboardJobResultModel> JobResults
		{
			get => _jobResults;
			set => Set(ref _jobResults, value);
		}

		public bool IsWithCustomer
		{
			get => _isWithCustomer;
			set => Set(ref _isWithCustomer, value);
		}

		public ICommand RefreshCommand { get; set; }

		public void SaveLayout()
		{
			// Raises SaveLayoutEvent with null arguments; without subscribers this does nothing.
			SaveLayoutEvent?.Invoke(this, null);
		}
		public EventHandler SaveLayoutEvent;

		private int _currentPage;
		private int _pageCount;
		private int _entriesPerPage;

		public int EntriesPerPage
		{
			get => _entriesPerPage;
			set
			{
				// Setting the same size is ignored; a new size resets to page 1 and reloads,
				// because the old page number may lie beyond the new page count.
				if (value == _entriesPerPage)
				{
					return;
				}
				_entriesPerPage = value;
				NotifyOfPropertyChange(() => EntriesPerPage);

				CurrentPage = 1;
				Reload().Forget();
				NotifyOfPropertyChange(() => CurrentPageText);
			}
		}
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
				NotifyOfPropertyChange(() => PageCount);
				NotifyOfPropertyChange(() => CurrentPageText);
			}
		}
		public string CurrentPageText
		{
			// Joins the current page and the page count with a localized separator, for example 2,
			// separator, 5.
			get => CurrentPage + LocalizedStrings.EventlogDashboardViewModel_Von + PageCount;
		}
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
				NotifyOfPropertyChange(() => CurrentPage);
				NotifyOfPropertyChange(() => CurrentPageText);
			}
		}

		public void Next()
		{
			// The command's CanNext allows this only while CurrentPage < PageCount; the reload
			// runs in the background.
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
			// When PageCount is 0 and CurrentPage is 1, both Next and Previous are disabled.
			return CurrentPage < PageCount;
		}

		public bool CanPrevious()
		{
			return CurrentPage > 1;
		}

		public ICommand PreviousCommand { get; set; }

		public ICommand NextCommand { get; set; }

		public string LayoutKey { get; set; }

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
			set
			{
				Set(ref _loadingMessage, value);
			}
		}

		private List<MonJobType> _selectedJobTypes;

		/// <summary>
		/// Changing the selection does not reload; it is read by the next load.
		/// </summary>
		public List<MonJobType> SelectedJobTypes
		{
			get => _selectedJobTypes;
			set => Set(ref _selectedJobTypes, value);
		}

		/// <summary>
		/// Defaults to false and is passed unchanged into the job filter; setting it does not start
		/// a reload.
		/// </summary>
		private bool?  _repeatFilter = false;

		public bool? RepeatFilter
		{
			get => _repeatFilter;
			set => Set(ref _repeatFilter, value);
		}

		private string _jobNameSearchText;

		public string JobNameSearchText
		{
			get => _jobNameSearchText;
			set
			{
				// Set returns false for an unchanged value, so retyping the same text causes no
				// reload.
				if(!Set(ref _jobNameSearchText, value))
				{
					return;
				}
				CurrentPage = 1;
				Reload().Forget();
			}
		}
	}
}
