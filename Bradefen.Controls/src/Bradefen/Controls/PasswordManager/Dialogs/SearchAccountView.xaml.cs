/*
 * Code-behind for the account search dialog that turns keyboard and mouse gestures into calls on
 * the SearchAccountViewModel in its DataContext. Enter in the search box runs the search, Down
 * moves to the grid and selects the first hit, and Enter or a double-click on a row accepts. The
 * handlers use the view model without a null check, so they need the DataContext to be a
 * SearchAccountViewModel.
 */
using System.Linq;
using System.Windows.Input;
using DevExpress.Xpf.Grid;
using Bradefen.Data.WebServices.Accounts;
using DevExpress.Xpf.Editors;

namespace Bradefen.Controls.PasswordManager.Dialogs
{
    public partial class SearchAccountView
    {
        /// <summary>
        /// Registered as a dependency property with a default of false, so it can be bound or
        /// styled.
        /// </summary>
        public static readonly System.Windows.DependencyProperty ShowDetailsInGridControlDependencyProperty = System.Windows.DependencyProperty.Register("ShowDetailsInGridControl", typeof(bool), typeof(SearchAccountView), new System.Windows.PropertyMetadata(false));

        public bool ShowDetailsInGridControl
        {
            get => (bool)GetValue(ShowDetailsInGridControlDependencyProperty);
            set => SetValue(ShowDetailsInGridControlDependencyProperty, value);
        }

        /// <summary>
        /// Null when the DataContext is some other type; the handlers below would then throw
        /// NullReferenceException.
        /// </summary>
        public SearchAccountViewModel SearchAccountViewModel => DataContext as SearchAccountViewModel;

        public SearchAccountView()
        {
            InitializeComponent();
        }

        private void AccountsTableView_KeyDown(object sender, KeyEventArgs keyEventArgs)
        {
            if (keyEventArgs.Key != Key.Return)
            {
                return;
            }

            // Enter with no selection is not marked handled, so other handlers can still receive
            // it.
            if (SearchAccountViewModel.SelectedAccounts.Any() == false)
            {
                return;
            }

            SearchAccountViewModel.AcceptCommand.Execute(null);
            keyEventArgs.Handled = true;
        }

        private void AccountsTableView_MouseDoubleClick(object sender, MouseButtonEventArgs mouseButtonEventArgs)
        {
            // Clicks on a header or on empty grid space give InvalidRowHandle, so only a
            // double-click on a row accepts.
            var rowHandle = AccountsTableView.GetRowHandleByMouseEventArgs(mouseButtonEventArgs);

            if (rowHandle == GridControl.InvalidRowHandle)
            {
                return;
            }

            SearchAccountViewModel.AcceptCommand.Execute(null);
        }

        private void SearchTextButtonEdit_MouseEnter(object sender, MouseEventArgs mouseEventArgs)
        {
            SearchButtonInfo.Visibility = System.Windows.Visibility.Visible;
        }

        private void SearchTextButtonEdit_MouseLeave(object sender, MouseEventArgs mouseEventArgs)
        {
            // Hidden, unlike Collapsed, keeps the element's layout space, so the search box does
            // not change size.
            DeleteButtonInfo.Visibility = System.Windows.Visibility.Hidden;
        }

        private void SearchTextButtonEdit_PreviewKeyDown(object sender, KeyEventArgs keyEventArgs)
        {
            switch (keyEventArgs.Key)
            {
                case Key.Return:
                {
                    SearchAccountViewModel.SearchCommand.Execute(null);
                    // Marking Enter handled keeps the editor from processing the same key again
                    // after the search has started.
                    keyEventArgs.Handled = true;
                    break;
                }
                case Key.Down:
                {
                    // Focus moves to the grid before the selection is replaced, so further arrow
                    // keys act on the result rows.
                    AccountsGridControl.Focus();
                    SearchAccountViewModel.SelectedAccounts.Clear();
                    // With no hits FirstOrDefault yields null, and nothing is added to
                    // SelectedAccounts.
                    var firstAccount = SearchAccountViewModel.Accounts.FirstOrDefault();
                    if (firstAccount != null)
                    {
                        SearchAccountViewModel.SelectedAccounts.Add(firstAccount);
                    }
                    keyEventArgs.Handled = true;
                    break;
                }
            }
        }
    }
}
