/*
 * Modal prompt that asks for one line of text. The constructor that takes a validator builds a
 * UserInputViewModel, binds the window to it and listens for its WindowShouldClose event. That
 * event stores the entered text and closes the dialog. The editor's Validate handler rejects blank
 * input and otherwise applies the validator's result. Return and Escape in the editor run the view
 * model's OK and Cancel commands.
 */
using Bradefen.Controls.Reports.ReportManagement.ViewModels.ReportEngine.UserInputArea;
using DevExpress.Xpf.Editors;
using DevExpress.XtraEditors.DXErrorProvider;
using System;
using System.Windows;
using System.Windows.Input;

namespace Bradefen.Controls.Reports.ReportManagement.UI.ReportEngine.UserInputArea
{
    public partial class UserInputWindow : Window
    {
        private readonly UserInputViewModel _viewModel;
        private readonly IUserInputValidator _validator;

        public UserInputWindow()
        {
            InitializeComponent();
            // Focuses the text editor so the user can type at once.
            this.dxTextEdit.Focus();
        }

        /// <summary>
        /// Callers need this constructor: the key and validation handlers use the view model and
        /// validator it sets.
        /// </summary>
        public UserInputWindow(IUserInputValidator validator, string description, string userInput = "", string okButtonText = "OK", string cancelButtonText = "Abbrechen")
            : this()
        {
            this._viewModel = new UserInputViewModel(validator)
            {
                Description = description,
                OkButtonText = okButtonText,
                CancelButtonText = cancelButtonText,
                UserInput = userInput
            };
            this.DataContext = this._viewModel;

            this._validator = validator;
            this._viewModel.WindowShouldClose += this.viewModel_WindowShouldClose;
        }

        /// <summary>
        /// DialogResult is true only for non-blank text. Blank text, for example after a cancel,
        /// closes the dialog with false, but UserInput still holds the text. Setting DialogResult
        /// closes a window that was shown with ShowDialog.
        /// </summary>
        void viewModel_WindowShouldClose(object sender, StringEventArgs e)
        {
            UserInput = e.String;
            DialogResult = !string.IsNullOrWhiteSpace(e.String);
        }

        public string UserInput { get; private set; }

        /// <summary>
        /// Marking the keys as handled stops the editor from also processing Return and Escape.
        /// </summary>
        private void dxTextEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                this._viewModel.OkCommand.Execute(sender);
            }
            else if (e.Key == Key.Escape)
            {
                e.Handled = true;
                this._viewModel.CancelCommand.Execute(sender);
            }
        }

        /// <summary>
        /// Null, empty or whitespace-only input, for example "   ", which trims to empty, is
        /// invalid and shows no message. Other text goes to the validator. Any status other than
        /// Successfull marks the input as a critical error and shows the validator's message.
        /// </summary>
        private void dxTextEdit_Validate(object sender, ValidationEventArgs e)
        {
            if (e.Value == null || e.Value.ToString().Trim() == string.Empty)
            {
                e.IsValid = false;
                e.ErrorType = ErrorType.Default;
                return;
            }

            var result = this._validator.IsValid(e.Value.ToString());
            e.IsValid = result.Status == Bradefen.Interfaces.BL.ResultStatus.Successfull;
            if (!e.IsValid)
            {
                e.ErrorType = ErrorType.Critical;
                e.ErrorContent = result.Message;
            }
        }
    }
}
