/*
 * Code-behind for a chat list view that keeps inline rename editors in step with the view model's
 * binding and switches the docked panel layout with the control's width. Escape discards an edit
 * by reloading the bound value into the editor. Return first pushes the edit to the source and
 * then runs the selected chat's rename command, so the command sees the new name. Losing focus
 * also reloads the editor from the source, which drops any text that was never submitted.
 */
using Microsoft.CSharp.RuntimeBinder;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;

namespace Bradefen.Controls.Chat
{
    public partial class ChatListView : UserControl
    {
        public ChatListViewModel ViewModel => this.DataContext as ChatListViewModel;

        public ChatListView()
        {
            InitializeComponent();
        }

        private void TextEdit_LostFocus(object sender, RoutedEventArgs e)
        {
            TextEdit textEdit = (TextEdit)sender;

            textEdit.GetBindingExpression(TextEdit.EditValueProperty).UpdateTarget();
        }

        private void TextEdit_KeyDown(object sender, KeyEventArgs e)
        {
            TextEdit textEdit = (TextEdit)sender;

            if(e.Key == Key.Escape)
            {
                textEdit.GetBindingExpression(TextEdit.EditValueProperty).UpdateTarget();
                Keyboard.ClearFocus();
            }

            if (e.Key == Key.Return)
            {
                // This must run before the rename command below, or the command would act on the
                // old name.
                textEdit.GetBindingExpression(TextEdit.EditValueProperty).UpdateSource();
                Keyboard.ClearFocus();
                ViewModel.SelectedChat.RenameChatCommand.Execute(null);
            }
        }

        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Wider than 600 device-independent pixels, the two panels dock side by side; at
            // exactly 600 or less, both are hidden.
            bool isMultiPanelMode = ActualWidth > 600;

            if (isMultiPanelMode)
            {
                DockLayoutManager.DockController.Dock(DetailsLayoutPanel, MainLayoutGroup, DevExpress.Xpf.Layout.Core.DockType.Right);
                DockLayoutManager.DockController.Dock(ChatListLayoutPanel, MainLayoutGroup, DevExpress.Xpf.Layout.Core.DockType.Left);
            }
            else
            {
                DockLayoutManager.DockController.Hide(DetailsLayoutPanel, Dock.Right);
                DockLayoutManager.DockController.Hide(ChatListLayoutPanel, Dock.Left);
            }
        }
    }
}
