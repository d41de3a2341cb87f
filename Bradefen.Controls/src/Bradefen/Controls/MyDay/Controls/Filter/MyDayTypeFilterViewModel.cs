using System;
using Bradefen.Interfaces.MyDay;
using DevExpress.Mvvm;

namespace Bradefen.Controls.MyDay.Controls.Filter
{
    /// <summary>
    /// One checkbox of the work item type filter.
    /// </summary>
    public class MyDayTypeFilterViewModel : BindableBase
    {
        private bool _isSelected;

        public MyDayWorkItemType Type { get; set; }
        public string DisplayText { get; set; }

        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value, nameof(IsSelected), () => IsSelectedChanged?.Invoke(this, _isSelected));
        }

        public event EventHandler<bool> IsSelectedChanged;
    }
}
