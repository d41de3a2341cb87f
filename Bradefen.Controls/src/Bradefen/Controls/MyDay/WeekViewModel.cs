/*
 * Holds one displayed week: its DayViewModel entries, its first and last dates, and a flat list of
 * the work items of all its days.
 */
using Bradefen.Controls.MyDay.WorkItems;

using DevExpress.Mvvm;

using System;

using System.Collections.ObjectModel;

using System.Linq;

using System.Windows;



namespace Bradefen.Controls.MyDay

{

	public class WeekViewModel : ViewModelBase

	{

		private ObservableCollection<DayViewModel> _days;

		private DateTime _firstDayOfWeek;

		private DateTime _lastDayOfWeek;

		private ObservableCollection<MyDayWorkItemViewModel> _allWorkItems;



		public ObservableCollection<DayViewModel> Days

		{

			get => _days;

			set => SetProperty(ref _days, value, () => Days);

		}



		public DateTime FirstDayOfWeek

		{

			get => _firstDayOfWeek;

			set => SetProperty(ref _firstDayOfWeek, value, () => FirstDayOfWeek);

		}



		public DateTime LastDayOfWeek

		{

			get => _lastDayOfWeek;

			set => SetProperty(ref _lastDayOfWeek, value, () => LastDayOfWeek);

		}



		public ObservableCollection<MyDayWorkItemViewModel> AllWorkItems

		{

			get => _allWorkItems;

			set => SetProperty(ref _allWorkItems, value, () => AllWorkItems);

		}



		public void UpdateAllWorkItemsFromDays()

		{

			// Builds a new collection from the days' current WorkItems rather than tracking
			// changes, so it reflects the days only as of the call and throws if Days is null.
			AllWorkItems = new ObservableCollection<MyDayWorkItemViewModel>(Days.SelectMany(f => f.WorkItems));

		}

	}

}
