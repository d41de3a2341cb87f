/*
 * A WPF control base that summarizes a collection of work items by type, computing each type's
 * percentage share, item count and total hours for derived controls to render. Setting WorkItems,
 * changing that collection or changing CalculationType all lead to LayoutWorkItems, which in this
 * class only refreshes HasWorkItems. Group statistics are rebuilt only when the render size
 * changes, once a derived class has set IsTemplateApplied and WorkItems is not null.
 * GenerateStatisticGroups merges fresh figures into the persistent StatisticsGroups list, and then
 * the abstract GenerateStatisticGroupViews builds the visuals.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Bradefen.Controls.MyDay.WorkItems;
using Bradefen.Core.Extensions;
using Bradefen.Interfaces.MyDay;
using DevExpress.Mvvm;

namespace Bradefen.Controls.MyDay.Controls.Summary;

public abstract class MyDayWorkItemSummaryBase : Control
{
	/// <summary>
	/// The change callback runs LayoutWorkItems and subscribes to the new collection, so later adds
	/// and removes also trigger LayoutWorkItems.
	/// </summary>
	public static readonly DependencyProperty WorkItemsProperty = DependencyProperty.Register("WorkItems", typeof(ObservableCollection<MyDayWorkItemViewModel>), typeof(MyDayWorkItemSummaryBase), new PropertyMetadata(null, WorkItemsPropertyChanged));

	public static readonly DependencyProperty HasWorkItemsProperty = DependencyProperty.Register("HasWorkItems", typeof(bool), typeof(MyDayWorkItemSummaryBase), new PropertyMetadata(false));

	/// <summary>
	/// Defaults to WorkItemCount. A change calls LayoutWorkItems, but the base LayoutWorkItems does
	/// not recompute any percentages.
	/// </summary>
	public static readonly DependencyProperty CalculationTypeProperty = DependencyProperty.Register("CalculationType", typeof(MyDayWorkItemSummaryCalculationType), typeof(MyDayWorkItemSummaryBase), new PropertyMetadata(MyDayWorkItemSummaryCalculationType.WorkItemCount, CalculationTypeChangedCallBack));

	/// <summary>
	/// Created once and updated in place, so each type keeps the same group object, and whatever is
	/// bound to it, across recalculations.
	/// </summary>
	protected readonly IList<MyDayWorkItemStatisticsGroupViewModel> StatisticsGroups;

	public ObservableCollection<MyDayWorkItemViewModel> WorkItems
	{
		get
		{
			return (ObservableCollection<MyDayWorkItemViewModel>)GetValue(WorkItemsProperty);
		}
		set
		{
			SetValue(WorkItemsProperty, value);
		}
	}

	public bool HasWorkItems
	{
		get
		{
			return (bool)GetValue(HasWorkItemsProperty);
		}
		set
		{
			SetValue(HasWorkItemsProperty, value);
		}
	}

	private static void WorkItemsPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
	{
		((MyDayWorkItemSummaryBase)dependencyObject).SetCollectionChangedEvent();
	}

	private void SetCollectionChangedEvent()
	{
		// Runs before subscribing, so HasWorkItems follows the newly assigned collection right
		// away.
		LayoutWorkItems();
		if (WorkItems != null)
		{
			WorkItems.CollectionChanged += WorkItemsOnCollectionChanged;
		}
	}

	private void WorkItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
	{
		LayoutWorkItems();
	}

	private static void CalculationTypeChangedCallBack(DependencyObject o, DependencyPropertyChangedEventArgs e)
	{
		((MyDayWorkItemSummaryBase)o).LayoutWorkItems();
	}

	public MyDayWorkItemSummaryCalculationType CalculationType
	{
		get
		{
			return (MyDayWorkItemSummaryCalculationType)GetValue(CalculationTypeProperty);
		}
		set
		{
			SetValue(CalculationTypeProperty, value);
		}
	}

	protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
	{
		// Both guards are needed: GenerateStatisticGroups enumerates WorkItems directly, and views
		// are built only after a derived class reports its template applied.
		if (!IsTemplateApplied || WorkItems == null)
		{
			return;
		}
		GenerateStatisticGroups();
		GenerateStatisticGroupViews();
	}

	/// <summary>
	/// Only derived classes can set this flag. Until one does, size changes produce no statistics.
	/// </summary>
	public bool IsTemplateApplied { get; protected set; }

	protected abstract void GenerateStatisticGroupViews();

	protected abstract void ClearStatisticsGroupsViews(IList<MyDayWorkItemStatisticsGroupViewModel> items);

	protected MyDayWorkItemSummaryBase()
	{
		StatisticsGroups = new List<MyDayWorkItemStatisticsGroupViewModel>();
	}

	public virtual void LayoutWorkItems()
	{
		HasWorkItems = WorkItems?.Count() != 0;
	}

	public virtual void GenerateStatisticGroups()
	{
		// Groups by Type. TotalDuration sums hours as a double before the decimal cast, so items
		// of 30 and 60 minutes give 1.5.
		List<MyDayWorkItemStatisticsGroupViewModel> currentGroups = (from f in WorkItems.GroupBy((MyDayWorkItemViewModel f) => f.Type)
			select new MyDayWorkItemStatisticsGroupViewModel
			{
				Type = f.Key,
				Percentage = CalculatePercentage(f.ToList(), WorkItems),
				Count = f.Count(),
				TotalDuration = (decimal)f.Sum((MyDayWorkItemViewModel f) => f.Duration.TotalHours)
			}).ToList();
		foreach (MyDayWorkItemStatisticsGroupViewModel currentGroup in currentGroups)
		{
			MyDayWorkItemStatisticsGroupViewModel existingGroup = StatisticsGroups.FirstOrDefault((MyDayWorkItemStatisticsGroupViewModel f) => f.Type == currentGroup.Type);
			// An existing group is updated field by field, so SetProperty raises change
			// notifications on the same instance instead of swapping the object.
			if (existingGroup != null)
			{
				existingGroup.Count = currentGroup.Count;
				existingGroup.Percentage = currentGroup.Percentage;
				existingGroup.TotalDuration = currentGroup.TotalDuration;
			}
			else
			{
				StatisticsGroups.Add(currentGroup);
			}
		}
		// These are groups whose type no longer occurs in WorkItems. They go to the derived class,
		// but this method leaves them in StatisticsGroups, where ordering still includes them.
		List<MyDayWorkItemStatisticsGroupViewModel> vanishedGroups = StatisticsGroups.Where((MyDayWorkItemStatisticsGroupViewModel f) => !currentGroups.Any((MyDayWorkItemStatisticsGroupViewModel g) => g.Type == f.Type)).ToList();
		ClearStatisticsGroupsViews(vanishedGroups);
		OrderStatisticsGroups();
	}

	private decimal CalculatePercentage(IList<MyDayWorkItemViewModel> itemsInGroup, IList<MyDayWorkItemViewModel> totalItems)
	{
		// Count mode: 3 of 12 items gives 25. Duration mode: 5400 of 21600 seconds gives 25, and a
		// zero total returns 0 instead of dividing by zero. Any other enum value throws. The count
		// branch never sees an empty total, because a group exists only when WorkItems has items.
		return CalculationType switch
		{
			MyDayWorkItemSummaryCalculationType.WorkItemCount => (decimal)itemsInGroup.Count / (decimal)totalItems.Count * 100m, 
			MyDayWorkItemSummaryCalculationType.WorkItemDuration when totalItems.Sum((MyDayWorkItemViewModel f) => f.Duration.TotalSeconds) == 0 => 0m, 
			MyDayWorkItemSummaryCalculationType.WorkItemDuration => (decimal)itemsInGroup.Sum((MyDayWorkItemViewModel f) => f.Duration.TotalSeconds) / (decimal)totalItems.Sum((MyDayWorkItemViewModel f) => f.Duration.TotalSeconds) * 100m, 
			_ => throw new ArgumentOutOfRangeException(), 
		};
	}

	private void OrderStatisticsGroups()
	{
		// Orders by highest percentage first, with ties broken by the type's name in ascending
		// text order. Clearing and refilling keeps the same list instance and the same group
		// objects.
		List<MyDayWorkItemStatisticsGroupViewModel> orderedGroups = StatisticsGroups.OrderByDescending((MyDayWorkItemStatisticsGroupViewModel f) => f.Percentage).ThenBy((MyDayWorkItemStatisticsGroupViewModel f) => f.Type.ToString()).ToList();
		StatisticsGroups.Clear();
		StatisticsGroups.AddRange(orderedGroups);
	}

	/// <summary>
	/// Holds the figures for one work item type, raising change notifications through the
	/// DevExpress ViewModelBase when a value actually changes.
	/// </summary>
	protected class MyDayWorkItemStatisticsGroupViewModel : ViewModelBase
	{
		private decimal _percentage;

		private MyDayWorkItemType _type;

		private int _count;

		private decimal _totalDuration;

		public decimal Percentage
		{
			get
			{
				return _percentage;
			}
			set
			{
				SetProperty(ref _percentage, value, () => Percentage);
			}
		}

		public MyDayWorkItemType Type
		{
			get
			{
				return _type;
			}
			set
			{
				SetProperty(ref _type, value, () => Type);
			}
		}

		public int Count
		{
			get
			{
				return _count;
			}
			set
			{
				SetProperty(ref _count, value, () => Count);
			}
		}

		public decimal TotalDuration
		{
			get
			{
				return _totalDuration;
			}
			set
			{
				SetProperty(ref _totalDuration, value, () => TotalDuration);
			}
		}

		/// <summary>
		/// This base class never reads or assigns this property.
		/// </summary>
		public UserControl View { get; set; }

		public override string ToString()
		{
			// Produces the type followed by its percentage, for example the type name then 25.
			return $"{Type} {Percentage}";
		}
	}
}
