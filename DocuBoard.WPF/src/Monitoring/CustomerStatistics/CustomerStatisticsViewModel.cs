/*
 * Backs a customer statistics window. Initialize loads one summary row per customer, using today's
 * statistics or, if none came back, yesterday's, and wraps each row in a model that pages through
 * its own history. Selecting a row subscribes to that model's property changes and loads the
 * current history page. Moving to another page through the row's commands raises CurrentPage on
 * the model, which makes the view model fetch that page again. Service errors are shown through
 * the message manager and leave the grid or the row's children empty or unchanged.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Caliburn.Micro;
using Castle.Core.Internal;
using Bradefen.Data.Lists;
using Bradefen.Interfaces.Monitoring.AssetManagement.Filters;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.CustomerStatistics;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DocuBoard.BL.Bradefen.Monitoring;
using DocuBoard.Common;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.General;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Interfaces;
using Zenvirix.MVVM.Util.Util.Extensions;



namespace DocuBoard.WPF.Views.Monitoring.CustomerStatistics
{
	public class CustomerStatisticsViewModel : BaseViewModel
	{
		private readonly ICustomerStatisticService _statisticService;
		private int                                _currentPage;
		private int                                _pageCount;
		private int                                _entriesPerPage;

		private ObservableCollection<CustomerStatisticModel> _displayValues;
		private CustomerStatisticModel                       _selectedCustomer;

		/// <summary>
		/// The service is created directly rather than injected. Initialize must be awaited
		/// afterwards, or DisplayValues stays null.
		/// </summary>
		public CustomerStatisticsViewModel()
		{
			DisplayName       = LocalizedStrings.CustomerStatisticsViewModel_CustomerStatisticsViewModel_Kundenstatistik;
			_statisticService = new CustomerStatisticService();
			CurrentPage       = 1;
			// The EntriesPerPage setter resets CurrentPage to 1 when the value changes. This
			// default of 5 is copied into every row model by LoadData, so it must never be 0 or
			// the page count modulo in LoadHistoryData throws.
			EntriesPerPage    = 5;
			InitCommands();
		}

		/// <summary>
		/// The handler is attached only to the selected row. Only the paging properties trigger a
		/// reload; CurrentPageText and PageCount changes are ignored, and PageCount is set by the
		/// load itself. The reload is fire-and-forget, so a quick run of page clicks can start
		/// overlapping requests.
		/// </summary>
		private void SelectedCustomerOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(EntriesPerPage) || e.PropertyName == nameof(CurrentPage))
			{
				LoadHistoryData(SelectedCustomer).Forget();
			}
		}

		public async Task Initialize()
		{
			DisplayValues = await LoadData();
		}

		private void InitCommands()
		{
			CloseCommand = new AsyncCommand(Close);
		}

		public async Task<ObservableCollection<CustomerStatisticModel>> LoadData()
		{
			// If the first request fails and returns no data, the null-or-empty check below is
			// also true, so yesterday is queried before the error check runs.
			var customerStatistics = await _statisticService.GetCustomerStatisticByFilter(new CustomerStatisticFilter()
			{
				SpecificFrom = DateTime.Today
			});

			if (customerStatistics.Data.IsNullOrEmpty())
			{
				customerStatistics = await _statisticService.GetCustomerStatisticByFilter(new CustomerStatisticFilter()
				{
					SpecificFrom = DateTime.Today.AddDays(-1)
				});
			}

			// A failed request carries no Data: the error is shown and the grid stays empty.
			if (customerStatistics.IsError)
			{
				IoC.Get<IMessageManager>()
				   .ShowError(customerStatistics.Message, Captions.Exception, MessageBoxButton.OK,
				              MessageBoxImage.Hand);
				return new ObservableCollection<CustomerStatisticModel>();
			}

			var customerStatisticsView = new ObservableCollection<CustomerStatisticModel>();
			// Children start empty and are filled only when the row is selected, and every row
			// starts on page 1 with the view model's current page size.
			foreach (var monitoringCustomerStatisticDto in customerStatistics.Data)
			{
				customerStatisticsView.Add(new CustomerStatisticModel()
				{
					Parent        = monitoringCustomerStatisticDto,
					Children      = new ObservableCollection<CustomerStatisticDTO>(),
					EntriesPerPage       = EntriesPerPage,
					CurrentPage = 1
				});
			}

			return customerStatisticsView;
		}

		/// <summary>
		/// Fetches one history page for the row, sets its page count and replaces its children. It
		/// returns the page, or null when the request fails.
		/// </summary>
		public async Task<PagingList<CustomerStatisticDTO>> LoadHistoryData(CustomerStatisticModel model)
		{
			// When called from the selection setter or the change handler, model is
			// SelectedCustomer, so the value does not change. Set then raises no event and no
			// second reload starts.
			SelectedCustomer.CurrentPage = model.CurrentPage;

			var customerStatisticsHistory = await _statisticService.GetCustomerStatisticHistoryByFilter(
				                                new CustomerStatisticPagingRequest()
				                                {
					                                Page            = model.CurrentPage,
					                                EntriesPerPage        = model.EntriesPerPage,
					                                CustomerI3D = model.Parent.CustomerI3D
				                                });

			// A failed request carries no Data: the error is shown and the row's children stay as
			// they were.
			if (customerStatisticsHistory.IsError)
			{
				IoC.Get<IMessageManager>()
				   .ShowError(customerStatisticsHistory.Message, Captions.Exception, MessageBoxButton.OK,
				              MessageBoxImage.Hand);
				return null;
			}

			// The reported page count is raised by one when the entry count does not divide
			// evenly. For example, a reported count of 2 with 12 entries at 5 per page leaves 12 %
			// 5 = 2, so PageCount becomes 3.
			model.PageCount = customerStatisticsHistory.Data.PageCount;
			//Aufrunden, wenn Division einen Rest hat() letzte Seite
			if (customerStatisticsHistory.Data.Count % model.EntriesPerPage != 0)
			{
				model.PageCount++;
			}

			// The children are cleared and refilled in place, not replaced, so a view bound to the
			// collection sees the new page.
			model.Children.Clear();
			model.Children.AddRange(customerStatisticsHistory.Data.Result.ToObservableCollection());

			return customerStatisticsHistory.IsSuccess ? customerStatisticsHistory.Data : null;
		}

		private async Task Close()
		{
			await TryCloseAsync();
		}

		public ICommand CloseCommand { get; set; }

		public ObservableCollection<CustomerStatisticModel> DisplayValues
		{
			get => _displayValues;
			set => Set(ref _displayValues, value);
		}

		public CustomerStatisticModel SelectedCustomer
		{
			get => _selectedCustomer;
			// The old row is unsubscribed before Set and the new one subscribed after it, so only
			// one row at a time can trigger reloads. Re-selecting the same row returns early and
			// does not reload.
			set
			{
				if (value == _selectedCustomer)
				{
					return;
				}

				if (_selectedCustomer != null)
				{
					_selectedCustomer.PropertyChanged -= SelectedCustomerOnPropertyChanged;
				}

				Set(ref _selectedCustomer, value);


				if (_selectedCustomer != null)
				{
					_selectedCustomer.PropertyChanged += SelectedCustomerOnPropertyChanged;
				}

				// This also runs when the selection is cleared to null.
				LoadHistoryData(SelectedCustomer).Forget();
			}
		}

		public int EntriesPerPage
		{
			get => _entriesPerPage;
			set
			{
				if (value == _entriesPerPage)
				{
					return;
				}

				_entriesPerPage = value;
				NotifyOfPropertyChange(nameof(EntriesPerPage));
				// A changed page size sends the view back to page 1. These view-model paging
				// properties do not reach the row models, which keep the values copied in
				// LoadData.
				CurrentPage = 1;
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
				NotifyOfPropertyChange(nameof(PageCount));
			}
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
				NotifyOfPropertyChange(nameof(CurrentPage));
			}
		}

		/// <summary>
		/// Holds one customer's summary row (Parent) and its paged history (Children), along with
		/// its own paging state and Next/Previous commands.
		/// </summary>
		public class CustomerStatisticModel : PropertyChangedBase
		{
			private int _currentPage;
			private int _entriesPerPage;
			private int _pageCount;


			public CustomerStatisticModel()
			{
				NextCommand     = new DelegateCommand(Next, CanNext);
				PreviousCommand = new DelegateCommand(Previous, CanPrevious);
			}

			public CustomerStatisticDTO Parent { get; set; }

			public ObservableCollection<CustomerStatisticDTO> Children { get; set; }

			public ICommand PreviousCommand { get; set; }

			public ICommand NextCommand { get; set; }

			public int CurrentPage
			{
				get => _currentPage;
				set
				{
					// Set returns true only when the value changed, so CurrentPageText is
					// re-raised only then. The CurrentPage event raised by Set is the one the view
					// model listens to for reloading.
					if (Set(ref _currentPage, value, "CurrentPage"))
					{
						NotifyOfPropertyChange(() => CurrentPageText);
					}
				}
			}

			public int PageCount
			{
				get => _pageCount;
				set
				{
					if (Set(ref _pageCount, value, "PageCount"))
					{
						NotifyOfPropertyChange(() => CurrentPageText);
					}
				}
			}

			public int EntriesPerPage
			{
				get => _entriesPerPage;
				set
				{
					if (Set(ref _entriesPerPage, value, "EntriesPerPage"))
					{
						NotifyOfPropertyChange(() => CurrentPageText);
					}
				}
			}

			/// <summary>
			/// Joins the page number, a localized separator and the page count, for example page 2
			/// of 3 gives "2" + separator + "3".
			/// </summary>
			public string CurrentPageText => CurrentPage + LocalizedStrings.EventlogDashboardViewModel_Von + PageCount;

			/// <summary>
			/// Next is allowed while the current page is below PageCount, so with PageCount 3 it is
			/// enabled on pages 1 and 2 and disabled on page 3.
			/// </summary>
			public bool CanNext()
			{
				return CurrentPage < PageCount;
			}

			public bool CanPrevious()
			{
				return CurrentPage > 1;
			}

			public void Next()
			{
				// The increment goes through the setter, which raises CurrentPage and so starts
				// the history reload for the new page.
				CurrentPage++;
				NotifyOfPropertyChange(() => CurrentPageText);
			}

			public void Previous()
			{
				CurrentPage--;
				NotifyOfPropertyChange(() => CurrentPageText);
			}
		}
	}
}
