/*
 * Dialog view model for entering a new name. The dialog is closed through RequestClose, with true
 * for rename and false for cancel, and the entered text stays in Name.
 */
using System;
using DevExpress.Mvvm;
using Bradefen.Controls.Interfaces;

namespace TaldaLia.Bradefen.Controls.BradefenFileSystem
{
    public class RenameViewModel : ViewModelBase, IRequestCloseDialog
    {
        private readonly string _originalName;

        private string _name;
        public string Name
        {
            get { return _name; }
            set { SetProperty(ref _name, value, () => Name); }
        }

        public DelegateCommand RenameCommand { get; }
        public DelegateCommand CancelCommand { get; }

        public event EventHandler<bool> RequestClose;

        public RenameViewModel(string directoryName)
        {
            _originalName = directoryName;
            Name = directoryName;
            // Rename is enabled only for a name that is not blank and differs from the starting
            // name. The comparison is case-sensitive, so changing only the letter case counts as a
            // rename. The true argument lets the command manager re-check CanRename on its own.
            RenameCommand = new DelegateCommand(Rename, CanRename, true);
            CancelCommand = new DelegateCommand(Cancel, true);
        }

        private bool CanRename()
        {
            return !String.IsNullOrWhiteSpace(Name) && Name != _originalName;
        }

        private void Rename()
        {
            if (RequestClose != null)
                RequestClose(this, true);
        }

        private void Cancel()
        {
            if (RequestClose != null)
                RequestClose(this, false);
        }
    }
}
