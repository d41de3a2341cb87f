// Stand-in for DevExpress.Xpf.RichEdit.RichEditUICommand (DevExpress WPF v22.1): a command of the rich text editor, named by its id.

using System;
using System.Windows.Input;
using DevExpress.XtraRichEdit.Commands;

namespace DevExpress.Xpf.RichEdit
{
    public class RichEditUICommand : ICommand
    {
        public RichEditUICommand(RichEditCommandId commandId) { CommandId = commandId; }

        public RichEditCommandId CommandId { get; }

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) { return true; }

        public void Execute(object parameter) { }
    }
}
