/*
 * Code-behind that opens and closes four popups (OID check, regex check, new return value, add
 * OID), each anchored to the clicked control, and resets the related view model input before each
 * one opens. It also handles two double-clicks. One inserts the selected function OID into the
 * function editor as an [OID:...] token. The other runs the view model's add-to-function command
 * and closes the add-OID popup.
 */
using System.Windows;
using System.Windows.Input;
using DocuBoard.WPF.Extensions;

namespace DocuBoard.WPF.Views.Monitoring.Settings.SNMPSettings.ContentViews.Dialog
{
    public partial class SNMPOidSettingEntryView
    {
        /// <summary>
        /// Returns null when DataContext is not an SNMPOidSettingEntryViewModel, and the handlers
        /// below use it without a check, so they depend on that view model being set.
        /// </summary>
        public SNMPOidSettingEntryViewModel VievModel => DataContext as SNMPOidSettingEntryViewModel;

        public SNMPOidSettingEntryView()
        {
            InitializeComponent();
        }

        private void OpenCheckOIDFlyOut_OnClick(object sender, RoutedEventArgs e)
        {
            VievModel.ResetOIDCheck();
            CheckOIDFlyOut.PlacementTarget = sender as UIElement;
            CheckOIDFlyOut.IsOpen = true;
        }

        private void CloseCheckOIDFlyOut_OnClick(object sender, RoutedEventArgs e)
        {
            CheckOIDFlyOut.IsOpen = false;
        }

        private void OpenCheckRegexFlyOut_OnClick(object sender, RoutedEventArgs e)
        {
            // Seeds the test box with the expression being edited and clears the previous result,
            // so the popup does not show a stale test.
            VievModel.RegexExpressionTest = VievModel.RegexExpression;
            VievModel.RegexExpressionOidTestResult = string.Empty;
            CheckRegexFlyOut.PlacementTarget = sender as UIElement;
            CheckRegexFlyOut.IsOpen = true;
        }

        private void CloseCheckRegexFlyOut_OnClick(object sender, RoutedEventArgs e)
        {
            CheckRegexFlyOut.IsOpen = false;
        }

        private void OpenAddNewReturnValueFlyOut_OnClick(object sender, RoutedEventArgs e)
        {
            VievModel.ReturnValue = string.Empty;
            VievModel.ReturnValueDescription = string.Empty;
            NewReturnValueFlyOut.PlacementTarget = sender as UIElement;
            NewReturnValueFlyOut.IsOpen = true;
        }

        private void CloseAddNewReturnValueFlyOut_OnClick(object sender, RoutedEventArgs e)
        {
            NewReturnValueFlyOut.IsOpen = false;
        }

        private void OpenAddNewOIDFlyOut_OnClick(object sender, RoutedEventArgs e)
        {
            // Clearing the selection and the entry list gives the add-OID popup an empty starting
            // state each time it opens.
            VievModel.SelectedTreeItem = null;
            VievModel.ClearEntrys();
            AddNewOIDFlyOut.PlacementTarget = sender as UIElement;
            AddNewOIDFlyOut.IsOpen = true;
        }

        private void CloseAddNewOIDFlyOut_OnClick(object sender, RoutedEventArgs e)
        {
            AddNewOIDFlyOut.IsOpen = false;
        }

        private void OIDFunction_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (VievModel.SelectedFunctionOid == null)
                return;

            // For an OID of "1.2.3", the text inserted at the editor is [OID:1.2.3].
            FunctionEdit.InsertText("[OID:" + VievModel.SelectedFunctionOid.Oid + "]");
        }

        private void EntrysGridControl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (VievModel.SelectedEntry == null)
                return;

            // Runs with a null parameter once an entry is selected, then closes the popup whatever
            // the command did.
            VievModel.AddNewOidToFunctionCommand.Execute(null);
            AddNewOIDFlyOut.IsOpen = false;
        }
    }
}
