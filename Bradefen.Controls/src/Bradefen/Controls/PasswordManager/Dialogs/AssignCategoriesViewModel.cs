using Bradefen.Data.WebServices.Accounts.HotlineArea;
using DevExpress.Mvvm;
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace Bradefen.Controls.PasswordManager.Dialogs
{
    /// <summary>
    /// Dialog model for choosing access areas to assign to a customer.
    /// </summary>
    public class AssignCategoriesViewModel : ViewModelBase
    {
        private ObservableCollection<HotlineCustomCategoryDTO> _selectedCategories;

        public ICommand CancelCommand { get; }
        public ICommand AcceptCommand { get; }

        public event EventHandler CancelDialog;
        public event EventHandler AcceptDialog;

        public ObservableCollection<HotlineCustomCategoryDTO> Categories { get; }

        public ObservableCollection<HotlineCustomCategoryDTO> SelectedCategories
        {
            get => _selectedCategories;
            set => SetProperty(ref _selectedCategories, value, nameof(SelectedCategories));
        }

        public AssignCategoriesViewModel(ObservableCollection<HotlineCustomCategoryDTO> categories)
        {
            Categories = categories;
            SelectedCategories = new ObservableCollection<HotlineCustomCategoryDTO>();
            AcceptCommand = new DelegateCommand(() => AcceptDialog?.Invoke(this, EventArgs.Empty));
            CancelCommand = new DelegateCommand(() => CancelDialog?.Invoke(this, EventArgs.Empty));
        }
    }
}
