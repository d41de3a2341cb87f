/*
 * Code-behind for an SSH terminal view that hands UI events to the SSHViewModel in DataContext: a
 * new data context starts the connection, Return in the input box runs the typed input, and every
 * output change scrolls the output box to its end.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using DevExpress.Xpf.Editors;

namespace Bradefen.Controls.PasswordManager.Dialogs {
    public partial class SSHView : UserControl {
        /// <summary>
        /// Re-read on each access, so it follows DataContext changes; null when the context is
        /// another type.
        /// </summary>
        private SSHViewModel _sshViewModel => DataContext as SSHViewModel;

        public SSHView() {
            InitializeComponent();
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e) {
            _sshViewModel?.ConnectSSH();
        }

        private void SSHOutputTextEdit_EditValueChanged(object sender, EditValueChangedEventArgs e) {
            // https://supportcenter.devexpress.com/ticket/details/t540648/scroll-down-text-edit-control
            Dispatcher.BeginInvoke(new Action(() => {
                (SSHOutputTextEdit.EditCore as TextBox)?.ScrollToEnd();
            }), DispatcherPriority.SystemIdle);
        }

        private void SSHInputTextEdit_KeyDown(object sender, KeyEventArgs e) {
            if (e.Key != Key.Return) {
                return;
            }

            _sshViewModel.ExecuteSSHInput();
            e.Handled = true;
        }
    }
}
