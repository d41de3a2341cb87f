using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Microsoft.VisualStudio.Threading;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Implementations
{
    /// <summary>
    /// Screen with a list of DTOs (Items) and the model of the selected one (Details). Selecting an
    /// item leaves new mode and loads its details; Save runs DoSave.
    /// </summary>
    public abstract class DetailedRiverViewModel<TDto, TModel> : RiverViewModel
    {
        private ObservableCollection<TDto> _items = new ObservableCollection<TDto>();
        private TDto _selectedItem;
        private TModel _details;
        private bool _isNewMode;

        protected DetailedRiverViewModel(IMessageManager messageManager, string displayName, WindowSettings windowSettings)
            : base(messageManager, displayName, windowSettings)
        {
        }

        public ObservableCollection<TDto> Items
        {
            get => _items;
            set => Set(ref _items, value);
        }

        public TDto SelectedItem
        {
            get => _selectedItem;
            set
            {
                if (!Set(ref _selectedItem, value))
                {
                    return;
                }

                IsNewMode = false;
                LoadDetails().Forget();
            }
        }

        public TModel Details
        {
            get => _details;
            set => Set(ref _details, value);
        }

        public bool IsNewMode
        {
            get => _isNewMode;
            set => Set(ref _isNewMode, value);
        }

        /// <summary>Sets Details from the selected item.</summary>
        protected abstract Task LoadDetails();

        protected abstract Task DoSave();

        protected override Task Save() => DoSave();
    }
}
