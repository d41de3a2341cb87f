/*
 * Adds mouse behaviour to the report tree. The view model is read from the inner tree's data
 * context, not from this control's. Tree selection is pushed into that view model. A double-click
 * expands or collapses a group, or opens a report for editing. Dragging a selected report stores
 * it in _draggedItem; the drop handler reads that field and calls LinkReport, CopyReport or
 * MoveReport on the view model, depending on the held modifier key. After the drag ends, the view
 * model's filter is refreshed.
 */
using Bradefen.Controls.Interfaces;
using Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine;
using Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.Items;
using Bradefen.Controls.Resources;
using DevExpress.Xpf.Core;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Bradefen.Controls.Reports.ReportManagement.UI.ReportEngine
{
    public partial class ReportTreeList : UserControl
    {
        private ReportHierarchyViewModel ViewModel { get => this.testTreeView.DataContext as ReportHierarchyViewModel; }

        /// <summary>
        /// The getter returns null when there is no hierarchy view model. The setter assumes one
        /// exists.
        /// </summary>
        private TreeItemViewModel SelectedModelItem
        {
            get
            {
                return this.ViewModel?.SelectedItem;
            }
            set
            {
                this.ViewModel.SelectedItem = value;
            }
        }

        public ReportTreeList()
        {
            InitializeComponent();
        }

        public WaitIndicator WaitIndicator { get => this.LoadingIndicator; }

        /// <summary>
        /// The IsSelected check limits the action to the selected item. A report is opened only
        /// when EditReportCommand can execute; otherwise the main window view model's Rightmessage
        /// is called.
        /// </summary>
        private void testTreeView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (sender is TreeViewItem item && item.IsSelected)
            {
                if (this.SelectedModelItem is GroupViewModel)
                    item.IsExpanded = !item.IsExpanded;
                else
                    if (ViewModel?.MainReportWindowViewModel?.EditReportCommand.CanExecute(null) == true)
                        ViewModel?.MainReportWindowViewModel?.EditReportCommand.Execute(null);
                    else
                        ViewModel?.MainReportWindowViewModel?.Rightmessage();
            }
            e.Handled = true;
        }

        private void testTreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            this.SelectedModelItem = this.testTreeView.SelectedItem as TreeItemViewModel;
        }

        /// <summary>
        /// Set when a drag starts and read by the drop handler. Drop does not read the drag data
        /// object; it uses this field.
        /// </summary>
        private TreeItemViewModel _draggedItem;

        private TreeItemViewModel _target;

        /// <summary>
        /// Only a selected report can start a drag; groups and empty selections return early.
        /// DoDragDrop does not return until the drag ends. UpdateFilter therefore runs after every
        /// completed or cancelled drag.
        /// </summary>
        private void treeView_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton != MouseButtonState.Pressed)
            {
                return;
            }

            this._draggedItem = this.testTreeView.SelectedItem as TreeItemViewModel;

            if (this._draggedItem == null || !this._draggedItem.IsReport)
            {
                return;
            }

            var result = DragDrop.DoDragDrop((DependencyObject)this.testTreeView, this.testTreeView.SelectedValue, DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link);
            this.ViewModel.UpdateFilter();
        }

        /// <summary>
        /// The drop target is resolved to a group. Dropping on a report targets that report's
        /// parent group. Dropping on a group that has child groups is ignored. Alt links the
        /// report, Ctrl copies it and no modifier moves it. Only the copy is awaited. Any
        /// exception, including one thrown by the awaited copy, is shown as a localized error
        /// message box.
        /// </summary>
        private async void treeView_Drop(object sender, DragEventArgs e)
        {
            try
            {
                // Set first so that the drop is marked as handled even when it is ignored or
                // fails.
                e.Handled = true;
                TreeViewItem _target = this.GetNearestContainer(e.OriginalSource as UIElement);
                if (_target != null && this._draggedItem != null)
                {
                    this._target = _target.Header as TreeItemViewModel;
                    // Reports can only be dropped into groups without subgroups.
                    if (this._target.IsGroup && (this._target as GroupViewModel).Groups.Count > 0)
                        return;

                    if (this._target.IsReport)
                        this._target = this._target.ParentGroup;

                    if (e.KeyStates.HasFlag(DragDropKeyStates.AltKey))
                        this.ViewModel.LinkReport(this._draggedItem as ReportViewModel, this._target as GroupViewModel);
                    else if (e.KeyStates.HasFlag(DragDropKeyStates.ControlKey))
                        await this.ViewModel.CopyReport(this._draggedItem as ReportViewModel, this._target as GroupViewModel);
                    else
                        this.ViewModel.MoveReport(this._draggedItem as ReportViewModel, this._target as GroupViewModel);
                }
            }
            catch (Exception exception)
            {
                (this.ViewModel._connectorDialogs as IShowMessageBox).ShowMessageBox(LocalizedStrings.FEHLER, LocalizedStrings.FehlerBeimDragDrop + System.Environment.NewLine + exception.Message, MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Walks up the visual tree from the element under the mouse, for example a text block
        /// inside an item's header, until it reaches a TreeViewItem. Returns null if there is none,
        /// or if the walk reaches a parent that is not a UIElement.
        /// </summary>
        private TreeViewItem GetNearestContainer(UIElement element)
        {
            var container = element as TreeViewItem;
            while ((container == null) && (element != null))
            {
                element = VisualTreeHelper.GetParent(element) as UIElement;
                container = element as TreeViewItem;
            }
            return container;
        }

        /// <summary>
        /// Sets the drag cursor from the modifier keys: Ctrl shows copy, Alt shows link and
        /// otherwise move is shown.
        /// </summary>
        private void testTreeView_DragOver(object sender, DragEventArgs args)
        {
            args.Effects = DragDropEffects.Move;

            if (args.KeyStates.HasFlag(DragDropKeyStates.ControlKey))
                args.Effects = DragDropEffects.Copy;
            else if (args.KeyStates.HasFlag(DragDropKeyStates.AltKey))
                args.Effects = DragDropEffects.Link;
            else
                args.Effects = DragDropEffects.Move;
        }

        private void testTreeView_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
        }

    }
}
