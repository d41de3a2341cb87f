/*
 * Code-behind for a view whose text box triggers a one-second delayed parse on the view model and
 * regains focus when the view model raises its focus event. Closing the address or person
 * selection popup copies the chosen record's fields into the view model's editable properties.
 * Dropping text onto an editor replaces the editor's value.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using DevExpress.Xpf.Editors;
using Bradefen.Controls.ImprintParser.ViewModels;

namespace Bradefen.Controls.ImprintParser.Views
{
    public partial class ImprintParserView : UserControl
    {
        public ImprintParserViewModel ViewModel
        {
            // Returns null when the DataContext is unset or of another type, so each handler
            // checks it before use.
            get { return DataContext as ImprintParserViewModel; }
        }

        public ImprintParserView()
        {
            this.InitializeComponent();
        }

        private void ImprintTextEdit_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (ViewModel == null)
            {
                return;
            }

            // Attached before the delayed call so the handler is in place when the view model
            // raises the focus event.
            ViewModel.SetFocusToImprintTextEdit += this.SetFocusAfterParsing;
            ViewModel.DelayedParseImprint.Delay(TimeSpan.FromSeconds(1.0));
        }

        private void SetFocusAfterParsing(object sender, EventArgs e)
        {
            ImprintTextEdit.Focus();
            // Detaches itself after running, so this subscription produces only one focus call.
            ViewModel.SetFocusToImprintTextEdit -= this.SetFocusAfterParsing;
        }

        private void AddressSelectionBox_PopupClosed(object sender, ClosePopupEventArgs e)
        {
            // Nothing is copied if the popup closes with no selection, so the values already
            // entered stay.
            if (ViewModel != null && ViewModel.SelectedContactAddress != null)
            {
                ViewModel.StreetName = ViewModel.SelectedContactAddress.StreetName;
                ViewModel.StreetNumber = ViewModel.SelectedContactAddress.StreetNumber;
                ViewModel.CityName = ViewModel.SelectedContactAddress.CityName;
                ViewModel.CityPostcode = ViewModel.SelectedContactAddress.CityPostcode;
            }
        }

        private void PersonSelectionBox_PopupClosed(object sender, ClosePopupEventArgs e)
        {
            if (ViewModel != null && ViewModel.SelectedContactPerson != null)
            {
                ViewModel.Firstname = ViewModel.SelectedContactPerson.Firstname;
                ViewModel.Lastname = ViewModel.SelectedContactPerson.Lastname;
            }
        }

        private void TargetEditBox_PreviewDrop(object sender, DragEventArgs e)
        {
            if (!(sender is TextEdit targetBox))
            {
                return;
            }

            // Handling the event in the preview phase stops the editor's own drop handling from
            // running after the value is set.
            e.Effects = DragDropEffects.Copy;
            // Data that is not a string gives null, which clears the box.
            targetBox.EditValue = e.Data.GetData(typeof(string)) as string;
            e.Handled = true;
        }
    }
}
