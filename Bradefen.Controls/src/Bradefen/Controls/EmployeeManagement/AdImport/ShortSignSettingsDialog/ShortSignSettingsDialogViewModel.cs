/*
 * Holds the settings for building short signs. There are letter counts for the surname, for the
 * given name and for double short signs, plus flag pairs for name order and for which name serves
 * double signs. Every setter raises change notification through SetProperty. The constructor
 * preselects surname-first order and the surname for double signs, and nothing in this class
 * clears the other flag of a pair when one is set. The import command is enabled only for a letter
 * total of 1 to 5, and running it just raises RequestClose with true.
 */
using Bradefen.Controls.Interfaces;
using DevExpress.Mvvm;
using System;
using System.Windows.Input;

namespace Bradefen.Controls.EmployeeManagement.AdImport.ShortSignSettingsDialog
{
    public class ShortSignSettingsDialogViewModel : BindableBase, IRequestCloseDialog
    {
        private int _numberOfLettersFromSurName;

        private int _numberOfLettersFromGivenName;

        private int _numberOfLettersIfDoubleShortSign;

        private bool _formatSurGivenName;

        private bool _formatGivenSurName;

        private bool _doubleShortSignSurName;

        private bool _doubleShortSignGivenName;

        public int NumberOfLettersFromSurName
        {
            get
                => _numberOfLettersFromSurName;
            set
                => SetProperty(ref _numberOfLettersFromSurName, value, () => NumberOfLettersFromSurName);
        }

        public int NumberOfLettersFromGivenName
        {
            get
                => _numberOfLettersFromGivenName;
            set
                => SetProperty(ref _numberOfLettersFromGivenName, value, () => NumberOfLettersFromGivenName);
        }

        public int NumberOfLettersIfDoubleShortSign
        {
            get
                => _numberOfLettersIfDoubleShortSign;
            set
                => SetProperty(ref _numberOfLettersIfDoubleShortSign, value, () => NumberOfLettersIfDoubleShortSign);
        }

        public bool FormatSurGivenName
        {
            get
                => _formatSurGivenName;
            set
                => SetProperty(ref _formatSurGivenName, value, () => FormatSurGivenName);
        }

        public bool FormatGivenSurname
        {
            get
                => _formatGivenSurName;
            set
                => SetProperty(ref _formatGivenSurName, value, () => FormatGivenSurname);
        }

        public bool DoubleShortSignSurName
        {
            get
                => _doubleShortSignSurName;
            set
                => SetProperty(ref _doubleShortSignSurName, value, () => DoubleShortSignSurName);
        }

        public bool DoubleShortSignGivenName
        {
            get
                => _doubleShortSignGivenName;
            set
                => SetProperty(ref _doubleShortSignGivenName, value, () => DoubleShortSignGivenName);
        }

        public event EventHandler<bool> RequestClose;

        public ICommand ImportAdEmployeesCommand { get; }

        public ShortSignSettingsDialogViewModel()
        {
            FormatSurGivenName = true;
            DoubleShortSignSurName = true;
            ImportAdEmployeesCommand = new DelegateCommand(OpenAzureDialog, CanOpen);
        }

        /// <summary>
        /// Only the sum is bounded, not each count. For example, 2 + 2 + 1 = 5 enables the command,
        /// while 3 + 2 + 1 = 6 and 0 + 0 + 0 disable it.
        /// </summary>
        private bool CanOpen()
        {
            int totalLetters = NumberOfLettersFromSurName + NumberOfLettersFromGivenName + NumberOfLettersIfDoubleShortSign;
            return totalLetters <= 5 && totalLetters > 0;
        }

        /// <summary>
        /// Opens nothing itself. It only asks the host to close with a positive result, and that
        /// host handles the chosen settings.
        /// </summary>
        private void OpenAzureDialog()
        {
			RequestClose?.Invoke(this, true);
        }
    }
}
