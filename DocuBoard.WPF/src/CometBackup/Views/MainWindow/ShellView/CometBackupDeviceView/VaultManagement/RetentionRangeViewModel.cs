/*
 * Dialog screen that holds one retention range for creation or editing and hands it back to the
 * caller. The caller picks the mode first by calling CreateNewRetentionRange or
 * EditRetentionRange. AddNewRangeCommand then passes NewRetentionRange to the constructor's
 * callback and closes the dialog with a true result.
 */
using Caliburn.Micro;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using DevExpress.Mvvm;
using DocuBoard.WPF.Views.CometBackup.Helper;

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView.VaultManagement
{
    public sealed class RetentionRangeViewModel : Screen
    {
        #region Constructors

        public RetentionRangeViewModel(Action<RetentionRangeModel> returnNewRetentionRange)
        {
            _returnNewRetentionRange = returnNewRetentionRange;
            DisplayName = Captions.RetentionRangeTitle;
            AddNewRangeCommand = new AsyncCommand(ReturnNewRange);
        }

        #endregion

        #region Methods

        #region Public Methods

        public void CreateNewRetentionRange()
        {
            NewRetentionRange = new RetentionRangeModel();
        }

        /// <summary>
        /// Stores the caller's instance itself, not a copy.
        /// </summary>
        public void EditRetentionRange(RetentionRangeModel model)
        {
            NewRetentionRange = model;
        }

        #endregion

        #region Private Methods

        private readonly Action<RetentionRangeModel> _returnNewRetentionRange;
        private RetentionRangeModel _newRetentionRange;

        /// <summary>
        /// Bound through AsyncCommand, which awaits this task.
        /// </summary>
        private async Task ReturnNewRange()
        {
            // The callback runs before closing; if it throws, TryCloseAsync is never reached and
            // the dialog stays open.
            _returnNewRetentionRange(NewRetentionRange);
            await TryCloseAsync(true);
        }

        #endregion

        #region Public Methods

        public RetentionRangeModel NewRetentionRange
        {
            get => _newRetentionRange;
            set => Set(ref _newRetentionRange, value);
        }
        public ICommand AddNewRangeCommand { get; set; }

        #endregion

        #endregion
    }
}
