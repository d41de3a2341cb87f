/*
 * Code-behind for the password-manager view. It masks the password column of the credentials grid
 * and turns Ctrl+N, Ctrl+B and Delete into view-model commands. Which command runs depends on
 * whether the group tree or the credentials grid has focus. The focus handlers track that in the
 * shared Focused field, and the key handler reads it. It also exposes the XAML ribbon so it can be
 * merged.
 */
using DevExpress.Xpf.Editors.Helpers;
using DevExpress.Xpf.Grid;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using Zenvirix.DevExpressControls.Interfaces;
using DevExpress.Xpf.Ribbon;

namespace DocuBoard.WPF.Views.PleasantPasswordServerControl.UI
{
    /// <summary>
    /// Interaktionslogik für PleasantMainView.xaml
    /// </summary>
    public partial class PleasantMainView : UserControl, IHaveRibbonToMerge
    {
        /// <summary>
        /// Focus marker read by the key handler: 0 means neither list has focus, 1 means the group
        /// tree list, 2 means the credentials grid.
        /// </summary>
        public int Focused = 0;

        public PleasantMainView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Masks every character of the password column.
        /// </summary>
        private void Credentials_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Only the Password column is masked; all other columns keep their normal text.
            if (e.Column.FieldName == "Password")
            {
                // Builds one bullet per character, so the length stays visible but the content
                // does not; for example "abc" becomes "•••" and an empty password stays empty.
                e.DisplayText = e.DisplayText.ToCharArray()
                    .Aggregate("", (current, val) => current + "•");
            }
        }
        
        /// <summary>
        /// Casts DataContext to PleasantMainViewModel, so the view only works when bound to that
        /// view model.
        /// </summary>
        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // The Ctrl shortcuts are checked first; Delete is only handled when Ctrl is not held.
            if (ModifierKeysHelper.IsCtrlPressed(Keyboard.Modifiers))
            {
                // Ctrl+N adds a group when the tree has focus and a credential when the grid has
                // focus; with Focused at 0 it does nothing.
                if (e.Key == Key.N)
                {
                    switch (Focused)
                    {
                        case 1:
                            ((PleasantMainViewModel)DataContext).AddGroupCommand.Execute(null);
                            break;
                        case 2:
                            ((PleasantMainViewModel)DataContext).CredentialAddCommand.Execute(null);
                            break;
                    }
                }

                // Ctrl+B edits a credential and only acts while the credentials grid has focus.
                if (e.Key == Key.B)
                {
                    if (Focused == 2)
                    {
                        ((PleasantMainViewModel)DataContext).CredentialEditCommand.Execute(null);
                    }
                }
            }
            else if (e.Key == Key.Delete)
            {
                // Delete removes the selected group or credential, depending on which list last
                // reported focus.
                switch (Focused)
                {
                    case 1:
                        ((PleasantMainViewModel)DataContext).GroupDeleteCommand.Execute(null);
                        break;
                    case 2:
                        ((PleasantMainViewModel)DataContext).CredentialDeleteCommand.Execute(null);
                        break;
                }
            }
        }

        private void TreeListControl_GotFocus(object sender, RoutedEventArgs e)
        {
            Focused = 1;
        }

        private void Credentials_GotFocus(object sender, RoutedEventArgs e)
        {
            Focused = 2;
        }

        /// <summary>
        /// Losing focus resets the marker, so shortcuts pressed elsewhere in the view trigger
        /// nothing.
        /// </summary>
        private void Credentials_LostFocus(object sender, RoutedEventArgs e)
        {
            Focused = 0;
        }

        private void TreeListControl_LostFocus(object sender, RoutedEventArgs e)
        {
            Focused = 0;
        }

        /// <summary>
        /// Returns the ribbon element named in the XAML, so this view can hand it out through the
        /// ribbon-merge interface.
        /// </summary>
        public RibbonControl Ribbon => RibbonControl;
    }
}
