using Bradefen.Controls.Interfaces;
using DevExpress.Mvvm;
using System;

namespace Bradefen.Controls.NetworkMap.View.Diagram.ZLevel
{
    /// <summary>
    /// Edits the z-level of one diagram item.
    /// </summary>
    public class EditDiagramItemZLevelViewModel : ViewModelBase, IRequestCloseDialog
    {
        private int _zLevel;

        public int ZLevel
        {
            get => _zLevel;
            set => SetProperty(ref _zLevel, value, () => ZLevel);
        }

        public DelegateCommand AcceptCommand { get; }
        public DelegateCommand CancelCommand { get; }

        public event EventHandler<bool> RequestClose;

        public EditDiagramItemZLevelViewModel(int zLevel)
        {
            ZLevel = zLevel;
            AcceptCommand = new DelegateCommand(() => RequestClose?.Invoke(this, true));
            CancelCommand = new DelegateCommand(() => RequestClose?.Invoke(this, false));
        }
    }
}
