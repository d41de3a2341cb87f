/*
 * Backs one checklist attached to a ticket. It wraps the checklist DTO's items in item view
 * models, lets the user add top-level or nested ad-hoc items and remove them, keeps the total
 * duration current, and can delete the whole checklist. Edits stay in the view-model tree until
 * GetChecklist copies them back into the DTO. Each change sets Config.NeedToSave, and Config also
 * supplies the message box, the connector and the AssignedChecklists list this instance removes
 * itself from on deletion.
 */
using TaldaLia.Bradefen.WebServices.Entities.BradefenChecklist;
using DevExpress.Mvvm;
using Bradefen.Controls.Checklist.BradefenChecklist.ViewModels;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Input;
using Bradefen.Core.Mvvm;
using System;
using System.Threading.Tasks;
using System.Windows;
using Bradefen.Controls.Interfaces;

namespace Bradefen.Controls.Checklist.BradefenChecklist.ChecklistSelection
{
    public class ChecklistObjectDetailViewModel : BindableBase
    {
        public ChecklistObjectViewModel Config
        {
            get => _config;
            set
            {
                SetProperty(ref _config, value, nameof(Config));
            }
        }
        public BradefenChecklistDTO Checklist
        {
            get => _checklist;
            set
            {
                SetProperty(ref _checklist, value, nameof(Checklist));
            }
        }
        public BradefenObservableCollection<BradefenChecklistItemViewModel> ChecklistItems
        {
            get => _checklistItems;
            set
            {
                SetProperty(ref _checklistItems, value, nameof(ChecklistItems));
                // Replacing the collection recomputes the total, so the setter needs the new
                // collection to be non-null.
                CalculateDurationInMinutes();
            }
        }
        public BradefenObservableCollection<BradefenChecklistItemViewModel> SelectedChecklistItems
        {
            get => _selectedChecklistItems;
            set
            {
                SetProperty(ref _selectedChecklistItems, value, nameof(SelectedChecklistItems));
            }
        }
        public BradefenChecklistItemViewModel SelectedChecklistItem
        {
            get => _selectedChecklistItem;
            set
            {
                SetProperty(ref _selectedChecklistItem, value, nameof(SelectedChecklistItem));
            }
        }
        public int DurationInMinutes
        {
            get => _durationInMinutes;
            set
            {
                SetProperty(ref _durationInMinutes, value, nameof(DurationInMinutes));
            }
        }

        public void OnPreviewRequested()
        {
            // Passes the current selection, which is null when nothing is selected.
            PreviewRequested?.Invoke(this, SelectedChecklistItem);
        }

        public event EventHandler<BradefenChecklistItemViewModel> PreviewRequested;

        public ICommand AddNewChecklistItemCommand { get; }
        public ICommand AddNewSubChecklistItemCommand { get; }
        public ICommand RemoveChecklistItemCommand { get; }
        public ICommand RemoveChecklistCommand { get; }

        private BradefenObservableCollection<BradefenChecklistItemViewModel> _checklistItems;
        private BradefenObservableCollection<BradefenChecklistItemViewModel> _selectedChecklistItems;
        private BradefenChecklistItemViewModel _selectedChecklistItem;
        private BradefenChecklistDTO _checklist;
        private ChecklistObjectViewModel _config;
        private int _durationInMinutes;

        public ChecklistObjectDetailViewModel(BradefenChecklistDTO checklist, ChecklistObjectViewModel config)
        {
            // The collections are created before anything reads them; the ChecklistItems setter
            // already computes a duration of 0 here.
            ChecklistItems = new BradefenObservableCollection<BradefenChecklistItemViewModel>();
            SelectedChecklistItems = new BradefenObservableCollection<BradefenChecklistItemViewModel>();

            Checklist = checklist;
            Config = config;

            AddNewChecklistItemCommand = new DelegateCommand(AddNewChecklistItem);
            RemoveChecklistItemCommand = new DelegateCommand(RemoveChecklistItem, CanRemoveChecklistItem);
            AddNewSubChecklistItemCommand = new DelegateCommand(AddNewSubChecklistItem, CanAddNewSubChecklistItem);
            // Deletion asks for confirmation and calls the service, so it runs as an async
            // command.
            RemoveChecklistCommand = new AsyncCommand(RemoveChecklist);

            ChecklistItems.Clear();

            if (checklist.ChecklistItems != null)
            {
                // Items loaded from the DTO get a null parent and this view model as owner, which
                // makes them top-level entries.
                ChecklistItems.AddRange(checklist.ChecklistItems?.Select(x => new BradefenChecklistItemViewModel(x, null, this)));
            }

            CalculateDurationInMinutes();

            // Starts on the first item, or on null when the checklist has no items.
            SelectedChecklistItem = ChecklistItems.FirstOrDefault();
        }

        /// <summary>
        /// Only items marked IsNewADHOC can be removed; items loaded from the DTO cannot.
        /// </summary>
        private bool CanRemoveChecklistItem() => SelectedChecklistItem?.IsNewADHOC == true;

        private void AddNewChecklistItem()
        {
            // Caption and order number follow the current top-level count: with three items, the
            // new one becomes "Check 4" with order number 4.
            BradefenChecklistItemViewModel item = new BradefenChecklistItemViewModel(new BradefenChecklistItemDTO
            {
                Caption = string.Format("Check {0}", ChecklistItems.Count + 1),
                OrderNumber = ChecklistItems.Count + 1
            }, null, this);
            item.IsNewADHOC = true;
            // A log entry with Property "IsAdHoc" is attached to the item, so the ad-hoc origin is
            // stored in the DTO that gets saved.
            item.ChecklistItem.BradefenChecklistItemLogs.Add(new BradefenChecklistItemLogDTO() { Property = "IsAdHoc" });
            ChecklistItems.Add(item);

            SelectedChecklistItem = item;

            CalculateDurationInMinutes();
            Config.NeedToSave = true;
        }

        private bool CanAddNewSubChecklistItem() => SelectedChecklistItem != null;

        private void AddNewSubChecklistItem()
        {
            // Numbered from the selected item's child count, so the first child of an item becomes
            // "Check 1" with order number 1.
            BradefenChecklistItemViewModel item = new BradefenChecklistItemViewModel(new BradefenChecklistItemDTO
            {
                Caption = string.Format("Check {0}", SelectedChecklistItem.Children.Count + 1),
                OrderNumber = SelectedChecklistItem.Children.Count + 1
            }, SelectedChecklistItem, this);
            item.IsNewADHOC = true;
            item.ChecklistItem.BradefenChecklistItemLogs.Add(new BradefenChecklistItemLogDTO() { Property = "IsAdHoc" });
            SelectedChecklistItem.Children.Add(item);
            // The parent's state is refreshed after its children change.
            SelectedChecklistItem.RefreshState();

            // Selecting the new child makes it the parent of the next sub-item added.
            SelectedChecklistItem = item;

            CalculateDurationInMinutes();
            Config.NeedToSave = true;
        }

        private void RemoveChecklistItem()
        {
            // A selected item with a parent is taken out of that parent's children; otherwise it
            // is removed from the top-level list.
            if (SelectedChecklistItem?.Parent?.Children != null)
            {
                BradefenChecklistItemViewModel parent = SelectedChecklistItem?.Parent;
                parent.Children?.Remove(SelectedChecklistItem);
                parent.RefreshState();
            }
            else
            {
                ChecklistItems?.Remove(SelectedChecklistItem);
            }
            // Clearing the selection leaves both the remove and the add-sub-item conditions false
            // until something is selected again.
            SelectedChecklistItem = null;
            CalculateDurationInMinutes();
            Config.NeedToSave = true;
        }

        /// <summary>
        /// Rebuilds the DTO's item list from the view models, so edits and ad-hoc items are written
        /// back; a null item list on the DTO is replaced by a new one.
        /// </summary>
        public BradefenChecklistDTO GetChecklist()
        {
            if (Checklist.ChecklistItems == null)
            {
                Checklist.ChecklistItems = new List<BradefenChecklistItemDTO>();
            }
            Checklist.ChecklistItems.Clear();
            // Only top-level view models are read here; each one's GetChecklistItem produces the
            // DTO written back.
            Checklist.ChecklistItems.AddRange(ChecklistItems.Select(x => x.GetChecklistItem()));

            return Checklist;
        }

        public void CalculateDurationInMinutes()
        {
            // Sums only the top-level items' Duration: top-level items of 10 and 15 minutes give
            // 25.
            DurationInMinutes = ChecklistItems.Sum(x => x.Duration);
        }

        private async Task RemoveChecklist()
        {
            // The dialog offers Yes and No, and only No cancels.
            MessageBoxResult result = Config._messageBoxDialog.ShowMessageBox("Checkliste vom Ticket entfernen", "Möchten Sie diese Checkliste vom Ticket wirklich entfernen?", MessageBoxButton.YesNo);

            if (result == MessageBoxResult.No)
            {
                return;
            }

            // The checklist leaves AssignedChecklists only after the delete call completes; if
            // that call throws, it stays in the list.
            await Config._connector.DeleteBradefenChecklist(Checklist);
            Config.AssignedChecklists.Remove(this);
        }
    }

    /// <summary>
    /// Event arguments that carry the ChecklistObjectDetailView instance they were created with.
    /// </summary>
    public class ChecklistObjectDetailViewLoadedEventArgs : EventArgs
    {
        public ChecklistObjectDetailView View { get; }

        public ChecklistObjectDetailViewLoadedEventArgs(ChecklistObjectDetailView view)
        {
            View = view;
        }
    }
}
