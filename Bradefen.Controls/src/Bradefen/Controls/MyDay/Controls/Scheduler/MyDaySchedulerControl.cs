/*
 * Renders one day as a vertical WPF timeline. Hour bands, shaded non-work periods, a current-time
 * line, work item views and missing-work-time bars go into the scheduler grid, and conflict bars
 * go into a separate conflict grid, each placed by a top margin and height computed from times.
 * OnApplyTemplate fetches both grids and calls Initialize, which clears the scheduler grid and
 * rebuilds it. GenerateBackground must run first in that rebuild because it sets
 * _heightMultiplier, the pixels-per-hour scale that every top, height and reverse calculation
 * shares. The protected overrides take lists of view models paired with views and add, move,
 * resize or remove their elements. Mouse handlers draw a drag rectangle, remember right-click
 * positions to time new items, and select or open items on click.
 */
using DevExpress.Mvvm.Native;
using DevExpress.Xpf.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using Bradefen.Controls.MyDay.MyDayReactions;
using Bradefen.Controls.MyDay.WorkItems;

namespace Bradefen.Controls.MyDay.Controls.Scheduler
{
    public class MyDaySchedulerControl : MyDaySchedulerBase
    {
        /// <summary>
        /// Pixels per hour of timeline, set in GenerateBackground; zero until the first Initialize,
        /// so no geometry is valid before it.
        /// </summary>
        private double _heightMultiplier;
        /// <summary>
        /// Separate grid for conflict bars, so UpdateWorkItemConflictsOnControl can clear it
        /// without touching item views.
        /// </summary>
        private Grid _conflictContentGrid;
        private Grid _schedulerContentGrid;

        /// <summary>
        /// Default false. No change callback is registered, so a new value only takes effect the
        /// next time Initialize runs GenerateContextMenu.
        /// </summary>
        public static readonly DependencyProperty ShowNewWorkItemContextMenuProperty =
            DependencyProperty.Register("ShowNewWorkItemContextMenu", typeof(bool), typeof(MyDaySchedulerControl), new PropertyMetadata(false));

        static MyDaySchedulerControl()
        {
            // Makes WPF look up the default style keyed to this type, whose template must provide
            // the ConflictContentGrid and SchedulerContentGrid parts.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MyDaySchedulerControl),
                new FrameworkPropertyMetadata(typeof(MyDaySchedulerControl)));
        }

        // padding at the left side of all of the items (work times)
        private int LeftItemPadding
        {
            get
            {
                // Shown captions need room at the left, so items start 45 pixels in instead of 5.
                if (this.ShowBackgroundCaptions)
                {
                    return 45;
                }

                return 5;
            }
        }

        // padding at the right side of all of the items (work times)
        private int RightItemPadding
        {
            get { return 5; }
        }

        private double UseableWidth
        {
            // Width left for item views between both paddings, never below 50. Example: grid 400
            // wide with captions shown gives 400 - 5 - 45 = 350.
            get { return Math.Max(this._schedulerContentGrid.ActualWidth - RightItemPadding - LeftItemPadding, 50); }
        }

        /// <summary>
        /// Uses only the whole-hour component of DisplayStartTime, so a start of 8:30 deducts 8
        /// hours; with 125 pixels per hour that is 1000 pixels.
        /// </summary>
        private double DisplayStartTimeDeduction => DisplayStartTime.Hours * _heightMultiplier;

        public override void OnApplyTemplate()
        {
            this._conflictContentGrid = (Grid)this.GetTemplateChild("ConflictContentGrid");
            this._schedulerContentGrid = (Grid)this.GetTemplateChild("SchedulerContentGrid");
            // Set before Initialize, because Initialize returns without doing anything until this
            // flag is true.
            this.IsTemplateApplied = true;
            this.Initialize();
        }

        /// <summary>
        /// (Re-)Initializes this Control (Generation of Control Content)
        /// </summary>
        protected override void Initialize()
        {
            if (!this.IsTemplateApplied)
                return;

            // Clearing the grid drops every view, including item views, so the steps below rebuild
            // all of them. Background comes first because it sets _heightMultiplier, which the
            // marker margin and item positions depend on.
            this.UpdateTotalWorkTimePerDay();
            this._schedulerContentGrid.Children.Clear();

            this.GenerateBackground();
            this.GenerateCurrentTimeMarker();
            this.GenerateContextMenu();

            this.SetForceRegenerateOnNextRenderForItems();
            this.GenerateOrUpdateItemViews(true);
        }

        public bool ShowNewWorkItemContextMenu
        {
            get { return (bool)this.GetValue(ShowNewWorkItemContextMenuProperty); }
            set { this.SetValue(ShowNewWorkItemContextMenuProperty, value); }
        }

        public void GenerateContextMenu()
        {
            // A fresh menu on each call. It is attached only when it gets at least one item;
            // otherwise the grid's existing ContextMenu is left as it is.
            ContextMenu contextMenu = new ContextMenu();
            if (this.ShowNewWorkItemContextMenu)
            {
                contextMenu.Items.Add(this.GenerateNewWorkItemMenuItem(this.CalculateNewWorkItemTimes));
            }

            if (contextMenu.HasItems)
            {
                this._schedulerContentGrid.ContextMenu = contextMenu;
            }

            // Preview (tunnelling) events fire before child views handle the mouse, so presses on
            // work item views still record positions here.
            this.PreviewMouseMove += OnPreviewMouseMove;
            this.PreviewMouseDown += OnPreviewMouseDown;
            this.PreviewMouseUp += OnPreviewMouseUp;

            this.PreviewMouseMove += OnPreviewMouseMove;

            this.MouseLeave += OnMouseLeave;
        }

        /// <summary>
        /// Derives the default span for a new item from the last right-click time. Items that end
        /// after two hours before that time and start before it push the start to their latest end.
        /// Example: a right-click at 10:00 with an item from 9:00 to 10:30 gives start 10:30. The
        /// end is one hour later, unless it falls within two hours of now and now is past the
        /// start, in which case it is now: start 10:30 at now 11:15 gives end 11:15 instead of
        /// 11:30.
        /// </summary>
        private Tuple<DateTime, DateTime> CalculateNewWorkItemTimes()
        {
            DateTime startTime = _lastRightClickPositionTime;

            // The filter also matches items that end after the clicked time, so the chosen start
            // can lie later than the click.
            var toCheck = this.WorkItemViews.Where(f => f.ViewModel.EndTime > startTime.AddHours(-2) && f.ViewModel.StartTime < startTime);
            if (toCheck.Any())
            {
                startTime = toCheck.Max(f => f.ViewModel.EndTime);
            }

            var endTime = startTime.AddHours(1);

            // if new calculated endtime is in the area of the fixed interval before or after the current time,
            // use the current datetime as end time because that will be more useful for the user of course
            if (endTime - DateTime.Now < TimeSpan.FromHours(2) && endTime - DateTime.Now > TimeSpan.FromHours(-2) && DateTime.Now > startTime)
            {
                endTime = DateTime.Now;
            }

            return Tuple.Create(startTime, endTime);
        }

        private void OnMouseLeave(object sender, MouseEventArgs mouseEventArgs)
        {
            this.ClearCurrentDragRectangle();
        }

        private void OnPreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            this.ClearCurrentDragRectangle();
        }

        /// <summary>
        /// Called on mouse up and on mouse leave, so a drag ends either way; the null check makes
        /// repeated calls harmless.
        /// </summary>
        private void ClearCurrentDragRectangle()
        {
            if (this._currentDragRectangle != null)
            {
                this._schedulerContentGrid.Children.Remove(this._currentDragRectangle);
                this._currentDragRectangle = null;
            }
        }

        /// <summary>
        /// Rectangle drawn while the left button is held; null when no drag is in progress.
        /// </summary>
        Rectangle _currentDragRectangle;

        private void OnPreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Only a left press with the right button released starts a drag; only a right press
            // with the left released records a right-click position. Pressing both does neither.
            if (e.RightButton != MouseButtonState.Pressed && e.LeftButton == MouseButtonState.Pressed)
            {
                this._lastLeftClickPosition = e.GetPosition(this);

                // Starts with no size at the pressed point; OnPreviewMouseMove gives it width and
                // height.
                this._currentDragRectangle = new Rectangle
                {
                    Margin = new Thickness(_lastLeftClickPosition.X, _lastLeftClickPosition.Y, 0, 0),
                    Fill = new SolidColorBrush(Colors.Red),
                    Opacity = 0.5,
                    HorizontalAlignment = HorizontalAlignment.Left,
                    VerticalAlignment = VerticalAlignment.Top
                };

                this._schedulerContentGrid.Children.Add(this._currentDragRectangle);
            }
            else if (e.RightButton == MouseButtonState.Pressed && e.LeftButton != MouseButtonState.Pressed)
            {
                // Read later through _lastRightClickPositionTime when a context menu computes new
                // item times.
                this._lastRightClickPosition = e.GetPosition(this);
            }
        }

        Point _lastRightClickPosition;
        /// <summary>
        /// Converts the stored Y offset back to a time on the control's Date through
        /// CalculateTopReverse.
        /// </summary>
        private DateTime _lastRightClickPositionTime => CalculateTopReverse(_lastRightClickPosition.Y);
        Point _lastLeftClickPosition;
        private DateTime _lastLeftClickPositionTime => CalculateTopReverse(_lastLeftClickPosition.Y);
        Point _currentMousePosition;
        /// <summary>
        /// Resizes the drag rectangle so it always spans from the pressed point to the pointer.
        /// When the pointer is left of or above that point, the margin moves to the pointer and the
        /// width or height becomes the absolute difference. Example: pressed at (100, 200), pointer
        /// at (60, 250) gives left 60, width 40, top 200, height 50.
        /// </summary>
        private void OnPreviewMouseMove(object sender, MouseEventArgs e)
        {
            this._currentMousePosition = e.GetPosition(this);

            if (this._currentDragRectangle != null)
            {
                var xDifference = this._currentMousePosition.X - this._lastLeftClickPosition.X;
                var yDifference = this._currentMousePosition.Y - this._lastLeftClickPosition.Y;
                var currentMargin = this._currentDragRectangle.Margin;
                if (xDifference < 0)
                {
                    this._currentDragRectangle.Margin = new Thickness(_lastLeftClickPosition.X + xDifference, this._currentDragRectangle.Margin.Top, 0, 0);
                    this._currentDragRectangle.Width = xDifference * -1;
                }
                else
                {
                    this._currentDragRectangle.Width = xDifference;
                }

                if (yDifference < 0)
                {
                    this._currentDragRectangle.Margin = new Thickness(this._currentDragRectangle.Margin.Left, _lastLeftClickPosition.Y + yDifference, 0, 0);
                    this._currentDragRectangle.Height = yDifference * -1;
                }
                else
                {
                    this._currentDragRectangle.Height = yDifference;
                }
            }
        }

        /// <summary>
        /// Generates Content for Timeline Background
        /// </summary>
        private void GenerateBackground()
        {
            // 25 pixels per interval plus 25, at least 50. Example: 4 intervals per hour gives 125
            // pixels per hour; 0 or 1 interval gives 50.
            this._heightMultiplier = Math.Max(25 + (this.IntervalsPerHour * 25), 50);

            this.GenerateUpperAndLowerWorkTimeBounds();

            // One band per whole hour from the floored display start up to but not including the
            // floored display end, limited to 0 through 24. Example: 8:00 to 17:30 gives bands for
            // hours 8 through 16, nine in all, with the first at top 0.
            var startTime = Math.Max(Math.Floor(this.DisplayStartTime.TotalHours), 0);

            var endTime = Math.Min(Math.Floor(this.DisplayEndTime.TotalHours), 24);

            // generate time periods
            for (double i = startTime; i < endTime; i++)
            {
                var view = new MyDaySchedulerTimePeriodBackground
                {
                    Caption = i.ToString(),
                    IntervalCount = this.IntervalsPerHour,
                    ShowCaption = this.ShowBackgroundCaptions,
                    Margin = new Thickness(0, this.CalculateTop(TimeSpan.FromHours(i)), 0, 0),
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Stretch
                };

                view.SetZIndex(_backgroundZIndex);

                this._schedulerContentGrid.Children.Add(view);
            }
        }

        /// <summary>
        /// Shades the time outside working hours with translucent gray. When weekends are shown as
        /// no work time and Date is a Saturday or Sunday, one rectangle covers the whole grid and
        /// the return skips the two work-time rectangles.
        /// </summary>
        private void GenerateUpperAndLowerWorkTimeBounds()
        {
            var backgroundColor = new SolidColorBrush(Colors.LightGray);
            var backgroundOpacity = .5;

            // If weekend is set as no work time draw a overlay rectangle
            if (this.ShowWeekendAsNoWorkTime)
            {
                if (this.Date.DayOfWeek == DayOfWeek.Saturday || this.Date.DayOfWeek == DayOfWeek.Sunday)
                {
                    var rectangle = new Rectangle
                    {
                        Fill = backgroundColor,
                        Opacity = backgroundOpacity,
                        VerticalAlignment = VerticalAlignment.Stretch,
                        HorizontalAlignment = HorizontalAlignment.Stretch,
                        Tag = "weekEndTimeBoundView"
                    };

                    rectangle.SetZIndex(this._upperAndLowerWorkTimeBoundsZIndex);

                    this._schedulerContentGrid.Children.Add(rectangle);
                    return;
                }
            }

            // Lower work time bound highlighting rectangle
            {
                // Runs from the grid top down to WorkStartTime. A work start before the display
                // start clamps to zero height.
                var rectangle = new Rectangle
                {
                    Fill = backgroundColor,
                    Height = this.CalculateHeight(this.WorkStartTime, 0),
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                    VerticalAlignment = VerticalAlignment.Top,
                    Opacity = backgroundOpacity,
                    Tag = "lowerWorkTimeBoundView"
                };

                rectangle.SetZIndex(this._upperAndLowerWorkTimeBoundsZIndex);

                this._schedulerContentGrid.Children.Add(rectangle);
            }

            // Upper work time bound highlighting rectangle
            {
                var top = this.CalculateTop(this.WorkEndTime);
                var rectangle = new Rectangle
                {
                    Fill = backgroundColor,
                    Height = this.CalculateHeight(this.WorkEndTime, top, true),
                    Margin = new Thickness(0, top, 0, 0),
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                    VerticalAlignment = VerticalAlignment.Top,
                    Opacity = backgroundOpacity,
                    Tag = "upperWorkTimeBoundView"
                };

                rectangle.SetZIndex(this._upperAndLowerWorkTimeBoundsZIndex);

                this._schedulerContentGrid.Children.Add(rectangle);
            }
        }

        /// <summary>
        /// Generates Content for Current Time Marker
        /// </summary>
        protected override void GenerateCurrentTimeMarkerOnControl()
        {
            // A 0.7-pixel red line; its top margin comes from CalculateCurrentTimeMarkerMargin.
            this.CurrentTimeMarker = new Rectangle()
            {
                Height = .7,
                Fill = new SolidColorBrush(Colors.Red),
                Margin = this.CalculateCurrentTimeMarkerMargin(),
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Top,
                Tag = "currentTimeMarker"
            };

            this.CurrentTimeMarker.SetZIndex(_currentTimeMarkerZIndex);
            // Spans two columns of the template's grid, so the line runs across the full width and
            // not only one column.
            Grid.SetColumnSpan(this.CurrentTimeMarker, 2);
            this._schedulerContentGrid.Children.Add(this.CurrentTimeMarker);
        }

        /// <summary>
        /// Remove CurrentTimeMarker from Scheduler View
        /// </summary>
        protected override void RemoveCurrentTimeMarkerOnControl()
        {
            this._schedulerContentGrid.Children.Remove(this.CurrentTimeMarker);
        }

        /// <summary>
        /// Calculate Current Time Marker Margin
        /// </summary>
        /// <returns>Margin for Current Time Marker</returns>
        protected override Thickness CalculateCurrentTimeMarkerMargin()
        {
            // Unlike CalculateTop, this is not clamped to zero, so before the display start the
            // margin is negative and the line sits above the visible area.
            return new Thickness(0, DateTime.Now.TimeOfDay.TotalHours * this._heightMultiplier - DisplayStartTimeDeduction, 0, 0);
        }

        /// <summary>
        /// Add Work Item to Scheduler
        /// </summary>
        protected override void AddWorkItemWithViewsToControl(IList<WorkItemViewModelWithView> items)
        {
            foreach (var item in items)
            {
                this._schedulerContentGrid.Children.Add(item.View);
            }
        }

        /// <summary>
        /// Update Work Item View on Scheduler
        /// </summary>
        protected override void UpdateWorkItemWithViewsOnControl(IList<WorkItemViewModelWithView> items)
        {
            // Recomputes position and size of each item for the current scale and width.
            items.ForEach(UpdateWorkItemView);
        }

        /// <summary>
        /// Remove Work Item View on Scheduler
        /// </summary>
        protected override void DeleteWorkItemWithViewsFromControl(IList<WorkItemViewModelWithView> items)
        {
            // delete all views. count is understood as token to do delete-operation
            while (items.Any())
            {
                var item = items.First();
                this._schedulerContentGrid.Children.Remove(item.View);
                this.WorkItemViews.Remove(item);
                items.Remove(item);
            }
        }

        /// <summary>
        /// Generates ViewModel with Work Item View (Content for Work Item)
        /// </summary>
        protected override WorkItemViewModelWithView GenerateWorkItemWithView(MyDayWorkItemViewModel viewModel)
        {
            // set NextAction to Generate to make sure generation is fired up after item is initially added to list
            var returnModel = new WorkItemViewModelWithView
            {
                ViewModel = viewModel,
                NextAction = NeededAction.Generate,
                DurationInSeconds = (viewModel.EndTime - viewModel.StartTime).TotalSeconds
            };

            var top = this.CalculateTop(viewModel.StartTime);
            var view = new MyDayWorkItemSchedulerView
            {
                DataContext = viewModel,
                Margin = new Thickness(LeftItemPadding, top, 0, 0),
                Height = this.CalculateHeight(viewModel.EndTime.TimeOfDay, top, returnModel.IsMultipleDaysLong, viewModel.MinimumEndTime),
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Top,
                Width = UseableWidth,
                ShowReactions = this.ShowReactions
            };

            // Items cut off at the display end fade out at the bottom rather than ending with a
            // hard edge.
            if (IsTimeOverDisplayEndTime(viewModel.EndTime))
            {
                this.AddOpacityMask(view);
            }

            // Any button press on the view selects its item through
            // WorkItemViewOnPreviewMouseDown.
            view.PreviewMouseDown += WorkItemViewOnPreviewMouseDown;
            view.SetZIndex(this._workItemZIndex);
            returnModel.View = view;

            return returnModel;
        }

        /// <summary>
        /// Recomputes margin, height and width as in GenerateWorkItemWithView. Width goes back to
        /// the full usable width, so LayoutOverlapGroups must run afterwards to narrow overlapping
        /// items again.
        /// </summary>
        private void UpdateWorkItemView(WorkItemViewModelWithView item)
        {
            var top = this.CalculateTop(item.ViewModel.StartTime);

            item.View.Margin = new Thickness(this.LeftItemPadding, top, 0, 0);
            item.View.Height = this.CalculateHeight(item.ViewModel.EndTime.TimeOfDay, top, item.IsMultipleDaysLong, item.ViewModel.MinimumEndTime);
            item.View.Width = UseableWidth;

            if (IsTimeOverDisplayEndTime(item.ViewModel.EndTime))
            {
                AddOpacityMask(item.View);
            }
            else
            {
                // Clears a fade left over from when the item still ran past the display end.
                item.View.OpacityMask = null;
            }
        }

        private void AddOpacityMask(UIElement view)
        {
            // Vertical gradient, opaque to 97 % of the height and then fading. With the end point
            // at 1.005, the bottom edge sits near offset 0.995, so it is nearly but not fully
            // transparent.
            LinearGradientBrush opacityMask = new LinearGradientBrush(new GradientStopCollection()
            {
                new GradientStop(Colors.White, 0.97),
                new GradientStop(Colors.Transparent, 1)
            })
            {
                StartPoint = new Point(0.5, 0),
                EndPoint = new Point(0.5, 1.005)
            };

            view.OpacityMask = opacityMask;
        }

        /// <summary>
        /// Calculates Top Margin for Work Item View
        /// </summary>
        /// <param name="time">Start Time of Work Item</param>
        /// <returns>Top Margin for Work Item View</returns>
        private double CalculateTop(DateTime time)
        {
            return this.CalculateTop(time.TimeOfDay);
        }

        /// <summary>
        /// Calculate to Pixel from Time
        /// </summary>
        private double CalculateTop(TimeSpan time)
        {
            // Pixel offset from the display start, clamped at 0. Example: 10:30 at 125 pixels per
            // hour with an 8-hour deduction gives 10.5*125 - 1000 = 312.5. Times before the
            // display start all map to 0.
            return Math.Max(0, time.TotalHours * this._heightMultiplier - DisplayStartTimeDeduction);
        }

        /// <summary>
        /// Calculate Time from Pixel
        /// </summary>
        private DateTime CalculateTopReverse(double top)
        {
            // Inverse of CalculateTop: 312.5 / 125 + 8 = 10.5, so 10:30 on the control's Date.
            // Because of the clamp there, offsets from 0 do not come back to earlier times.
            var time = top / _heightMultiplier + DisplayStartTime.Hours;
            return new DateTime(this.Date.Year, this.Date.Month, this.Date.Day).AddHours(time);
        }

        /// <summary>
        /// Calculates Height for Work Item View
        /// </summary>
        private double CalculateHeight(TimeSpan time, double top, bool isMultipleDaysLong = false, TimeSpan? minimumTime = null)
        {
            double height;

            // The non-short-circuit | evaluates IsTimeOverDisplayEndTime even when
            // isMultipleDaysLong is true; either one sends the height to the display end.
            if (this.IsTimeOverDisplayEndTime(time) | isMultipleDaysLong)
            {
                height = DisplayEndTime.TotalHours * _heightMultiplier - DisplayStartTimeDeduction - top;
            }
            else
            {
                // A given minimumTime replaces the end time outright, whether it is earlier or
                // later. Example: end 12:00, top 312.5 at 125 pixels per hour gives 12*125 - 1000
                // - 312.5 = 187.5, one and a half hours.
                height = (minimumTime.HasValue ? minimumTime.Value.TotalHours : time.TotalHours) * _heightMultiplier - DisplayStartTimeDeduction - top;
            }

            // An end before the top yields zero height and never a negative one.
            return Math.Max(0, height);
        }

        /// <summary>
        /// Splits each overlap group into columns, with CalculateInnerGroups returning the column
        /// list, and shares UseableWidth evenly between them. An item appearing in several columns
        /// gets that many column widths and starts at its first column. Example: width 300, three
        /// columns gives 100 each; an item in columns 1 and 2 gets width 200 and left margin
        /// padding + 100.
        /// </summary>
        protected override void LayoutOverlapGroups(IList<OverlappingItemGroups> groups)
        {
            foreach (var unmergedGroup in groups)
            {
                var layoutedGroups = this.CalculateInnerGroups(unmergedGroup, true);
                var groupWidth = UseableWidth / layoutedGroups.Count;
                var distinctItems =
                    layoutedGroups.SelectMany(f => f.Items).Distinct();

                foreach (var currentItem in distinctItems)
                {
                    // Where keeps layoutedGroups order, so First is the item's lowest-indexed
                    // column.
                    var itemGroups = layoutedGroups.Where(f => f.Items.Contains(currentItem)).ToList();

                    currentItem.View.Width = groupWidth * itemGroups.Count();

                    // Keeps the top computed earlier; only the horizontal placement changes here.
                    var itemTop = currentItem.View.Margin.Top;
                    currentItem.View.Margin = new Thickness(LeftItemPadding + (groupWidth * layoutedGroups.IndexOf(itemGroups.First())), itemTop, 0, 0);
                    currentItem.IsInGroup = true;
                }
            }
        }

        /// <summary>
        /// Set Conflicts on Scheduler
        /// </summary>
        protected override void UpdateWorkItemConflictsOnControl(IList<MyDayWorkItemConflict> conflicts)
        {
            // Conflicts are rebuilt from scratch on every update, so the previous bars are removed
            // first.
            this._conflictContentGrid.Children.Clear();

            foreach (var con in conflicts)
            {
                GenerateWorkItemConflict(con);
            }
        }

        /// <summary>
        /// Generates a WorkItemConflictView
        /// </summary>
        /// <param name="conflict">Conflict to display</param>
        private void GenerateWorkItemConflict(MyDayWorkItemConflict conflict)
        {
            var top = CalculateTop(conflict.Start);
            // Red bar 5 pixels wide at the left of the conflict grid, from conflict start to end,
            // with the height rules of CalculateHeight.
            var height = CalculateHeight(conflict.End.TimeOfDay, top);

            var workItemView = new Rectangle
            {
                Height = height,
                Margin = new Thickness(0, top, 0, 0),
                Fill = new SolidColorBrush(Colors.Red),
                Width = 5,
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Top,
                ToolTip = GenerateToolTipForConflict(conflict)
            };

            this._conflictContentGrid.Children.Add(workItemView);
        }

        /// <summary>
        /// Generates MissingWorkItemView
        /// </summary>
        private UIElement GenerateMissingWorkItemView(MissingWorkTimeViewModel viewModel)
        {
            var top = this.CalculateTop(viewModel.StartTime);
            var height = this.CalculateHeight(viewModel.EndTime.TimeOfDay, top);

            // Red at the top and bottom edges fading to clear in the middle. Tag holds the view
            // model so the double-click handler can get it back from the sender.
            Rectangle view = new Rectangle
            {
                Margin = new Thickness(LeftItemPadding, top, 0, 0),
                Height = height,
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Top,
                Width = UseableWidth,
                Fill = new LinearGradientBrush(new GradientStopCollection()
                {
                    new GradientStop(Colors.Red, 0),
                    new GradientStop(Colors.Transparent, 0.5),
                    new GradientStop(Colors.Red, 1),
                }, new Point(0.5, 0), new Point(0.5, 1)),
                Opacity = 0.5,
                ToolTip = viewModel.Description,
                Tag = viewModel
            };

            // The context menu and double-click handling are attached only when new items from
            // missing work time are allowed; otherwise the bar shows just its tooltip.
            if (this.AllowNewItemsFromMissingWorkItems)
            {
                view.ContextMenu = this.GenerateMissingWorkItemContextMenu(viewModel, this.CalculateNewWorkItemTimes);
                view.PreviewMouseDown += this.MissingWorkItemViewOnPreviewMouseDown;
            }

            return view;
        }

        private void MissingWorkItemViewOnPreviewMouseDown(object sender, MouseButtonEventArgs mouseButtonEventArgs)
        {
            // Only a double click opens the item; single presses fall through to other handlers.
            if (mouseButtonEventArgs.ClickCount != 2)
            {
                return;
            }

            if (!(sender is Rectangle view))
            {
                return;
            }


            if (!(view.Tag is MissingWorkTimeViewModel viewModel))
            {
                return;
            }

            this.OnMissingWorkItemClicked(viewModel);
        }

        /// <summary>
        /// Add Missing Work Item Views to Control
        /// </summary>
        protected override void AddMissingWorkItemViewsToControl(IList<MissingWorkTimeViewModel> items)
        {
            // Each view model keeps its generated view so the delete path can remove that same
            // element from the grid.
            foreach (var view in items)
            {
                view.View = GenerateMissingWorkItemView(view);
                _schedulerContentGrid.Children.Add(view.View);
            }
        }

        protected override void DeleteMissingWorkItemViewsFromControl(IList<MissingWorkTimeViewModel> items)
        {
            // delete all views. count is understood as token to do delete-operation
            while (items.Any())
            {
                // Each pass removes the first item's view from the grid and the first entry of
                // _missingWorkItemViews.
                var item = items.First();
                _schedulerContentGrid.Children.Remove(item.View);
                _missingWorkItemViews.RemoveAt(0);
            }
        }

        private void WorkItemViewOnPreviewMouseDown(object sender, MouseButtonEventArgs mouseButtonEventArgs)
        {
            // The cast relies on GenerateWorkItemWithView having set the view's DataContext to its
            // MyDayWorkItemViewModel.
            var view = (MyDayWorkItemSchedulerView)sender;
            this.SelectedItem = (MyDayWorkItemViewModel)view.DataContext;
        }
    }
}
