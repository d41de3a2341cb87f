/*
 * Drives a preview dialog that shows one file through a FilePreviewViewModel and offers accept and
 * cancel buttons. Their tooltips and icons can be supplied or fall back to defaults. The
 * constructor sets up the buttons and commands, and Initialize hands the file name and bytes to
 * the preview. Each button raises RequestClose, true for accept and false for cancel, and the
 * actual closing is left to whoever listens through IRequestCloseDialog.
 */
using Bradefen.Controls.FileViewer;
using Bradefen.Controls.Interfaces;
using DevExpress.Mvvm;
using System;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Bradefen.Controls.BradefenFileSystem.BradefenFileSystemPreviewDialog
{
    public class BradefenFileSystemPreviewDialogViewModel : ViewModelBase, IRequestCloseDialog
    {
        private bool _showButtons;
        private string _acceptButtonTooltip;
        private ImageSource _acceptButtonImage;
        private string _cancelButtonTooltip;
        private ImageSource _cancelButtonImage;

        private FilePreviewViewModel _filePreviewViewModel;
        public FilePreviewViewModel FilePreviewViewModel
        {
            get
            {
                return _filePreviewViewModel;
            }
            set
            {
                SetProperty(ref _filePreviewViewModel, value, nameof(FilePreviewViewModel));
            }
        }
        public bool ShowButtons
        {
            get
            {
                return _showButtons;
            }
            set
            {
                SetProperty(ref _showButtons, value, nameof(ShowButtons));
            }
        }
        public string AcceptButtonTooltip
        {
            get
            {
                return _acceptButtonTooltip;
            }
            set
            {
                SetProperty(ref _acceptButtonTooltip, value, nameof(AcceptButtonTooltip));
            }
        }
        /// <summary>
        /// The setter is private, unlike the cancel icon's, so the constructor is the only place
        /// this icon is chosen.
        /// </summary>
        public ImageSource AcceptButtonImage
        {
            get
            {
                return _acceptButtonImage;
            }
            private set
            {
                SetProperty(ref _acceptButtonImage, value, nameof(AcceptButtonImage));
            }
        }
        public string CancelButtonTooltip
        {
            get
            {
                return _cancelButtonTooltip;
            }
            set
            {
                SetProperty(ref _cancelButtonTooltip, value, nameof(CancelButtonTooltip));
            }
        }
        public ImageSource CancelButtonImage
        {
            get
            {
                return _cancelButtonImage;
            }
            set
            {
                SetProperty(ref _cancelButtonImage, value, nameof(CancelButtonImage));
            }
        }

        public ICommand AcceptCommand { get; }
        public ICommand CancelCommand { get; }

        /// <summary>
        /// Raised with true by AcceptCommand and false by CancelCommand; with no subscriber, both
        /// commands have no effect.
        /// </summary>
        public event EventHandler<bool> RequestClose;

        /// <summary>
        /// Every argument is optional. Passing only showButtons: false gives a dialog with the
        /// default tooltips and icons but hidden buttons.
        /// </summary>
        public BradefenFileSystemPreviewDialogViewModel(bool showButtons = true, string acceptButtonTooltip = "", ImageSource acceptButtonImage = null, string cancelButtonTooltip = "", ImageSource cancelButtonImage = null)
        {
            FilePreviewViewModel = new FilePreviewViewModel();

            // Null, empty or whitespace-only text falls back to the built-in tooltip, so "  "
            // becomes "Übernehmen".
            AcceptButtonTooltip = String.IsNullOrWhiteSpace(acceptButtonTooltip) ? "Übernehmen" : acceptButtonTooltip;
            // The default icons are loaded from pack resources of the Bradefen.Controls assembly,
            // so that assembly must contain these paths.
            AcceptButtonImage = acceptButtonImage ?? new BitmapImage(new Uri("pack://application:,,,/Bradefen.Controls;component/Resources/Icons/32x32/Forward_32x32.png"));
            // Uses the same fallback as the accept button: blank text becomes "Abbrechen", and a
            // null image loads the packaged cancel icon.
            CancelButtonTooltip = String.IsNullOrWhiteSpace(cancelButtonTooltip) ? "Abbrechen" : cancelButtonTooltip;
            CancelButtonImage = cancelButtonImage ?? new BitmapImage(new Uri("pack://application:,,,/Bradefen.Controls;component/Resources/Icons/32x32/cancel_32x32.png"));

            AcceptCommand = new DelegateCommand(Accept);
            CancelCommand = new DelegateCommand(Cancel);

            ShowButtons = showButtons;
        }

        /// <summary>
        /// Forwards the name and bytes unchanged to FilePreviewViewModel.ShowFile; this class keeps
        /// no reference to either.
        /// </summary>
        public void Initialize(string fileName, byte[] fileData)
        {
            FilePreviewViewModel.ShowFile(fileName, fileData);
        }

        private void Cancel()
        {
            RequestClose?.Invoke(this, false);
        }

        private void Accept()
        {
            RequestClose?.Invoke(this, true);
        }
    }
}
