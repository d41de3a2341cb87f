using System;
using Bradefen.Controls.Interfaces;
using DevExpress.Mvvm;

namespace Bradefen.Controls.Documentation.AddCondition
{
    /// <summary>
    /// The dialog that adds a condition to a variable; it closes itself through RequestClose with the dialog result.
    /// </summary>
    public class AddDocumentationPageVariableConditionViewModel : ViewModelBase, IRequestCloseDialog
    {
        public AddDocumentationPageVariableConditionViewModel()
        {
            OkCommand = new DelegateCommand(() => RequestClose?.Invoke(this, true));
            CancelCommand = new DelegateCommand(() => RequestClose?.Invoke(this, false));
        }

        public event EventHandler<bool> RequestClose;

        public DelegateCommand OkCommand { get; }

        public DelegateCommand CancelCommand { get; }
    }
}
