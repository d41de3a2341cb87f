/*
 * Holds the rich text being edited for a diagram item and asks the hosting dialog to close through
 * RequestClose, with true on accept and false on cancel. Neither path changes RtfText, so the
 * caller reads the edited text after an accepted close.
 */
using Bradefen.Controls.Interfaces;
using DevExpress.Mvvm;
using System;

namespace Bradefen.Controls.NetworkMap.View.Diagram.EditDiagramItem
{
    public class EditDiagramItemRichTextViewModel : ViewModelBase, IRequestCloseDialog
    {

        private string _rtfText;
        
        public string RtfText
        {
            get => _rtfText;
            set => SetProperty(ref _rtfText, value, () => RtfText);
        }


        public DelegateCommand AcceptCommand { get; }
        public DelegateCommand CancelCommand { get; }
        
        public event EventHandler<bool> RequestClose;

        public EditDiagramItemRichTextViewModel(string rtfText)
        {
            RtfText = rtfText;
            AcceptCommand = new DelegateCommand(Accept);
            CancelCommand = new DelegateCommand(Cancel);
        }

        void Accept()
        {
            RequestClose?.Invoke(this, true);
        }

        void Cancel()
        {
            RequestClose?.Invoke(this, false);
        }
    }
}
