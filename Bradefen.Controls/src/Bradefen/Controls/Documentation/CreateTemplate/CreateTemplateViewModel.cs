using System;
using Bradefen.Controls.Interfaces;
using DevExpress.Mvvm;

namespace Bradefen.Controls.Documentation.CreateTemplate
{
    /// <summary>
    /// Asks whether the whole documentation or only the current page goes into the template pool,
    /// and under which category. AddAllSelected stays null when the dialog is cancelled.
    /// </summary>
    public class CreateTemplateViewModel : ViewModelBase, IRequestCloseDialog
    {
        public CreateTemplateViewModel()
        {
            AddAllCommand = new DelegateCommand(() => Choose(true), () => !string.IsNullOrWhiteSpace(Category));
            AddCurrentCommand = new DelegateCommand(() => Choose(false), () => !string.IsNullOrWhiteSpace(Category));
            CancelCommand = new DelegateCommand(() =>
            {
                AddAllSelected = null;
                RequestClose?.Invoke(this, false);
            });
        }

        public event EventHandler<bool> RequestClose;

        public bool? AddAllSelected
        {
            get { return GetProperty(() => AddAllSelected); }
            private set { SetProperty(() => AddAllSelected, value); }
        }

        public string Category
        {
            get { return GetProperty(() => Category); }
            set { SetProperty(() => Category, value); }
        }

        public DelegateCommand AddAllCommand { get; }

        public DelegateCommand AddCurrentCommand { get; }

        public DelegateCommand CancelCommand { get; }

        private void Choose(bool addAll)
        {
            AddAllSelected = addAll;
            RequestClose?.Invoke(this, true);
        }
    }
}
