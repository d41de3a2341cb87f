using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Windows.Threading;
using Bradefen.Controls.MyDay.WorkItems;

namespace Bradefen.Controls.MyDay.Controls.Scheduler
{
    /// <summary>
    /// Keeps the views of a day's work items in step with the WorkItems collection, groups
    /// overlapping items and finds conflicts; the derived control draws them.
    /// </summary>
    public abstract class MyDaySchedulerBase : Control
    {
        public static readonly DependencyProperty WorkItemsProperty = DependencyProperty.Register(nameof(WorkItems), typeof(ObservableCollection<MyDayWorkItemViewModel>), typeof(MyDaySchedulerBase), new PropertyMetadata(null, OnWorkItemsChanged));
        public static readonly DependencyProperty MissingWorkItemsProperty = DependencyProperty.Register(nameof(MissingWorkItems), typeof(IList<MissingWorkTimeViewModel>), typeof(MyDaySchedulerBase), new PropertyMetadata(null, OnLayoutPropertyChanged));
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register(nameof(SelectedItem), typeof(MyDayWorkItemViewModel), typeof(MyDaySchedulerBase), new PropertyMetadata(null));
        public static readonly DependencyProperty DateProperty = DependencyProperty.Register(nameof(Date), typeof(DateTime), typeof(MyDaySchedulerBase), new PropertyMetadata(DateTime.Today, OnLayoutPropertyChanged));
        public static readonly DependencyProperty DisplayStartTimeProperty = DependencyProperty.Register(nameof(DisplayStartTime), typeof(TimeSpan), typeof(MyDaySchedulerBase), new PropertyMetadata(TimeSpan.Zero, OnLayoutPropertyChanged));
        public static readonly DependencyProperty DisplayEndTimeProperty = DependencyProperty.Register(nameof(DisplayEndTime), typeof(TimeSpan), typeof(MyDaySchedulerBase), new PropertyMetadata(TimeSpan.FromHours(24), OnLayoutPropertyChanged));
        public static readonly DependencyProperty WorkStartTimeProperty = DependencyProperty.Register(nameof(WorkStartTime), typeof(TimeSpan), typeof(MyDaySchedulerBase), new PropertyMetadata(TimeSpan.FromHours(8), OnLayoutPropertyChanged));
        public static readonly DependencyProperty WorkEndTimeProperty = DependencyProperty.Register(nameof(WorkEndTime), typeof(TimeSpan), typeof(MyDaySchedulerBase), new PropertyMetadata(TimeSpan.FromHours(17), OnLayoutPropertyChanged));
        public static readonly DependencyProperty IntervalsPerHourProperty = DependencyProperty.Register(nameof(IntervalsPerHour), typeof(int), typeof(MyDaySchedulerBase), new PropertyMetadata(4, OnLayoutPropertyChanged));
        public static readonly DependencyProperty ShowBackgroundCaptionsProperty = DependencyProperty.Register(nameof(ShowBackgroundCaptions), typeof(bool), typeof(MyDaySchedulerBase), new PropertyMetadata(true, OnLayoutPropertyChanged));
        public static readonly DependencyProperty ShowReactionsProperty = DependencyProperty.Register(nameof(ShowReactions), typeof(bool), typeof(MyDaySchedulerBase), new PropertyMetadata(false, OnLayoutPropertyChanged));
        public static readonly DependencyProperty ShowWeekendAsNoWorkTimeProperty = DependencyProperty.Register(nameof(ShowWeekendAsNoWorkTime), typeof(bool), typeof(MyDaySchedulerBase), new PropertyMetadata(true, OnLayoutPropertyChanged));
        public static readonly DependencyProperty AllowNewItemsFromMissingWorkItemsProperty = DependencyProperty.Register(nameof(AllowNewItemsFromMissingWorkItems), typeof(bool), typeof(MyDaySchedulerBase), new PropertyMetadata(false));

        public enum ExportFileType
        {
            Png
        }

        private readonly DispatcherTimer _currentTimeMarkerTimer;

        protected readonly List<WorkItemViewModelWithView> WorkItemViews = new List<WorkItemViewModelWithView>();
        protected readonly List<MissingWorkTimeViewModel> _missingWorkItemViews = new List<MissingWorkTimeViewModel>();
        protected bool IsTemplateApplied;
        protected int _backgroundZIndex = 0;
        protected int _upperAndLowerWorkTimeBoundsZIndex = 1;
        protected int _workItemZIndex = 2;
        protected int _currentTimeMarkerZIndex = 3;
        protected Rectangle CurrentTimeMarker;

        public ObservableCollection<MyDayWorkItemViewModel> WorkItems { get => (ObservableCollection<MyDayWorkItemViewModel>)GetValue(WorkItemsProperty); set => SetValue(WorkItemsProperty, value); }
        public IList<MissingWorkTimeViewModel> MissingWorkItems { get => (IList<MissingWorkTimeViewModel>)GetValue(MissingWorkItemsProperty); set => SetValue(MissingWorkItemsProperty, value); }
        public MyDayWorkItemViewModel SelectedItem { get => (MyDayWorkItemViewModel)GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public DateTime Date { get => (DateTime)GetValue(DateProperty); set => SetValue(DateProperty, value); }
        public TimeSpan DisplayStartTime { get => (TimeSpan)GetValue(DisplayStartTimeProperty); set => SetValue(DisplayStartTimeProperty, value); }
        public TimeSpan DisplayEndTime { get => (TimeSpan)GetValue(DisplayEndTimeProperty); set => SetValue(DisplayEndTimeProperty, value); }
        public TimeSpan WorkStartTime { get => (TimeSpan)GetValue(WorkStartTimeProperty); set => SetValue(WorkStartTimeProperty, value); }
        public TimeSpan WorkEndTime { get => (TimeSpan)GetValue(WorkEndTimeProperty); set => SetValue(WorkEndTimeProperty, value); }
        public int IntervalsPerHour { get => (int)GetValue(IntervalsPerHourProperty); set => SetValue(IntervalsPerHourProperty, value); }
        public bool ShowBackgroundCaptions { get => (bool)GetValue(ShowBackgroundCaptionsProperty); set => SetValue(ShowBackgroundCaptionsProperty, value); }
        public bool ShowReactions { get => (bool)GetValue(ShowReactionsProperty); set => SetValue(ShowReactionsProperty, value); }
        public bool ShowWeekendAsNoWorkTime { get => (bool)GetValue(ShowWeekendAsNoWorkTimeProperty); set => SetValue(ShowWeekendAsNoWorkTimeProperty, value); }
        public bool AllowNewItemsFromMissingWorkItems { get => (bool)GetValue(AllowNewItemsFromMissingWorkItemsProperty); set => SetValue(AllowNewItemsFromMissingWorkItemsProperty, value); }

        /// <summary>
        /// Planned work time of the day, without the break.
        /// </summary>
        public TimeSpan TotalWorkTimePerDay { get; private set; }

        public event EventHandler<MissingWorkTimeViewModel> MissingWorkItemClicked;
        public event EventHandler<Tuple<DateTime, DateTime>> NewWorkItemRequested;

        protected MyDaySchedulerBase()
        {
            _currentTimeMarkerTimer = new DispatcherTimer(TimeSpan.FromMinutes(1), DispatcherPriority.Background, (s, e) =>
            {
                if (CurrentTimeMarker != null)
                {
                    CurrentTimeMarker.Margin = CalculateCurrentTimeMarkerMargin();
                }
            }, Dispatcher);
        }

        protected abstract void Initialize();
        protected abstract void GenerateCurrentTimeMarkerOnControl();
        protected abstract void RemoveCurrentTimeMarkerOnControl();
        protected abstract Thickness CalculateCurrentTimeMarkerMargin();
        protected abstract void AddWorkItemWithViewsToControl(IList<WorkItemViewModelWithView> items);
        protected abstract void UpdateWorkItemWithViewsOnControl(IList<WorkItemViewModelWithView> items);
        protected abstract void DeleteWorkItemWithViewsFromControl(IList<WorkItemViewModelWithView> items);
        protected abstract WorkItemViewModelWithView GenerateWorkItemWithView(MyDayWorkItemViewModel viewModel);
        protected abstract void LayoutOverlapGroups(IList<OverlappingItemGroups> groups);
        protected abstract void UpdateWorkItemConflictsOnControl(IList<MyDayWorkItemConflict> conflicts);
        protected abstract void AddMissingWorkItemViewsToControl(IList<MissingWorkTimeViewModel> items);
        protected abstract void DeleteMissingWorkItemViewsFromControl(IList<MissingWorkTimeViewModel> items);

        protected void UpdateTotalWorkTimePerDay()
        {
            TotalWorkTimePerDay = WorkEndTime - WorkStartTime;
        }

        /// <summary>
        /// The marker is only shown on today's scheduler.
        /// </summary>
        protected void GenerateCurrentTimeMarker()
        {
            if (CurrentTimeMarker != null)
            {
                RemoveCurrentTimeMarkerOnControl();
                CurrentTimeMarker = null;
            }
            if (Date.Date != DateTime.Today)
            {
                _currentTimeMarkerTimer.Stop();
                return;
            }
            GenerateCurrentTimeMarkerOnControl();
            _currentTimeMarkerTimer.Start();
        }

        protected bool IsTimeOverDisplayEndTime(DateTime time)
        {
            return time.Date > Date.Date || time.TimeOfDay > DisplayEndTime;
        }

        protected bool IsTimeOverDisplayEndTime(TimeSpan time)
        {
            return time > DisplayEndTime;
        }

        /// <summary>
        /// Names the two overlapping items and the overlapping time.
        /// </summary>
        protected ToolTip GenerateToolTipForConflict(MyDayWorkItemConflict conflict)
        {
            return new ToolTip
            {
                Content = $"{conflict.First?.Caption} / {conflict.Second?.Caption}{Environment.NewLine}{conflict.Start:t} - {conflict.End:t}"
            };
        }

        protected void SetForceRegenerateOnNextRenderForItems()
        {
            WorkItemViews.ForEach(f => f.NextAction = NeededAction.Generate);
        }

        /// <summary>
        /// Removes the views of items that are gone or must be regenerated, adds views for new
        /// items, updates the rest and lays out overlaps, conflicts and missing work times again.
        /// </summary>
        protected void GenerateOrUpdateItemViews(bool force)
        {
            if (!IsTemplateApplied)
            {
                return;
            }

            var items = WorkItems ?? new ObservableCollection<MyDayWorkItemViewModel>();
            var toDelete = WorkItemViews.Where(f => force || f.NextAction == NeededAction.Generate || !items.Contains(f.ViewModel)).ToList();
            DeleteWorkItemWithViewsFromControl(toDelete);

            var toAdd = items.Where(f => WorkItemViews.All(g => g.ViewModel != f)).Select(GenerateWorkItemWithView).ToList();
            toAdd.ForEach(f => f.NextAction = NeededAction.None);
            WorkItemViews.AddRange(toAdd);
            AddWorkItemWithViewsToControl(toAdd);

            WorkItemViews.ForEach(f => f.IsInGroup = false);
            UpdateWorkItemWithViewsOnControl(WorkItemViews.ToList());
            LayoutOverlapGroups(CalculateOverlappingGroups());
            UpdateWorkItemConflictsOnControl(CalculateConflicts());

            DeleteMissingWorkItemViewsFromControl(_missingWorkItemViews);
            var missing = (MissingWorkItems ?? new List<MissingWorkTimeViewModel>()).ToList();
            _missingWorkItemViews.AddRange(missing);
            AddMissingWorkItemViewsToControl(missing);
        }

        /// <summary>
        /// Chains of overlapping items, in start order; single items form no group.
        /// </summary>
        protected IList<OverlappingItemGroups> CalculateOverlappingGroups()
        {
            var result = new List<OverlappingItemGroups>();
            OverlappingItemGroups current = null;
            DateTime currentEnd = DateTime.MinValue;
            foreach (var item in WorkItemViews.OrderBy(f => f.ViewModel.StartTime))
            {
                if (current != null && item.ViewModel.StartTime < currentEnd)
                {
                    current.Items.Add(item);
                    currentEnd = item.ViewModel.EndTime > currentEnd ? item.ViewModel.EndTime : currentEnd;
                    continue;
                }
                current = new OverlappingItemGroups();
                current.Items.Add(item);
                currentEnd = item.ViewModel.EndTime;
                result.Add(current);
            }
            return result.Where(f => f.Items.Count > 1).ToList();
        }

        /// <summary>
        /// Splits a group into columns of items that do not overlap. With expand, an item also
        /// joins the following columns as long as it overlaps nothing in them.
        /// </summary>
        protected IList<OverlappingItemGroups> CalculateInnerGroups(OverlappingItemGroups group, bool expand)
        {
            var columns = new List<OverlappingItemGroups>();
            foreach (var item in group.Items.OrderBy(f => f.ViewModel.StartTime))
            {
                var column = columns.FirstOrDefault(f => !f.Items.Any(g => g.Overlaps(item)));
                if (column == null)
                {
                    column = new OverlappingItemGroups();
                    columns.Add(column);
                }
                column.Items.Add(item);
            }

            if (expand)
            {
                foreach (var item in group.Items)
                {
                    int first = columns.FindIndex(f => f.Items.Contains(item));
                    for (int i = first + 1; i < columns.Count && !columns[i].Items.Any(g => g != item && g.Overlaps(item)); i++)
                    {
                        columns[i].Items.Add(item);
                    }
                }
            }
            return columns;
        }

        protected IList<MyDayWorkItemConflict> CalculateConflicts()
        {
            var result = new List<MyDayWorkItemConflict>();
            var ordered = WorkItemViews.Select(f => f.ViewModel).OrderBy(f => f.StartTime).ToList();
            for (int i = 0; i < ordered.Count; i++)
            {
                for (int j = i + 1; j < ordered.Count && ordered[j].StartTime < ordered[i].EndTime; j++)
                {
                    result.Add(new MyDayWorkItemConflict
                    {
                        First = ordered[i],
                        Second = ordered[j],
                        Start = ordered[j].StartTime,
                        End = ordered[i].EndTime < ordered[j].EndTime ? ordered[i].EndTime : ordered[j].EndTime
                    });
                }
            }
            return result;
        }

        protected void OnMissingWorkItemClicked(MissingWorkTimeViewModel viewModel)
        {
            MissingWorkItemClicked?.Invoke(this, viewModel);
        }

        protected MenuItem GenerateNewWorkItemMenuItem(Func<Tuple<DateTime, DateTime>> getTimes)
        {
            var menuItem = new MenuItem { Header = "Neuer Eintrag" };
            menuItem.Click += (s, e) => NewWorkItemRequested?.Invoke(this, getTimes());
            return menuItem;
        }

        /// <summary>
        /// Offers a new entry over the missing time itself when that is allowed, otherwise over
        /// the clicked time.
        /// </summary>
        protected ContextMenu GenerateMissingWorkItemContextMenu(MissingWorkTimeViewModel viewModel, Func<Tuple<DateTime, DateTime>> getTimes)
        {
            var contextMenu = new ContextMenu();
            contextMenu.Items.Add(GenerateNewWorkItemMenuItem(AllowNewItemsFromMissingWorkItems ? () => Tuple.Create(viewModel.StartTime, viewModel.EndTime) : getTimes));
            return contextMenu;
        }

        /// <summary>
        /// Writes the control as it is drawn now into the stream.
        /// </summary>
        public void Export(Stream stream, ExportFileType type)
        {
            var bitmap = new RenderTargetBitmap((int)Math.Ceiling(ActualWidth), (int)Math.Ceiling(ActualHeight), 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(this);
            var encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bitmap));
            encoder.Save(stream);
        }

        private static void OnWorkItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var scheduler = (MyDaySchedulerBase)d;
            if (e.OldValue is INotifyCollectionChanged oldItems)
            {
                oldItems.CollectionChanged -= scheduler.OnWorkItemsCollectionChanged;
            }
            if (e.NewValue is INotifyCollectionChanged newItems)
            {
                newItems.CollectionChanged += scheduler.OnWorkItemsCollectionChanged;
            }
            scheduler.GenerateOrUpdateItemViews(false);
        }

        private void OnWorkItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            GenerateOrUpdateItemViews(false);
        }

        private static void OnLayoutPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((MyDaySchedulerBase)d).Initialize();
        }
    }
}
