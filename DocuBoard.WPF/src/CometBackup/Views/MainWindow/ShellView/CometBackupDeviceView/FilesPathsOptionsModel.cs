/*
 * Turns path entries into three on/off options and reports later edits through a callback. The
 * constructor sets each flag from the first entry whose Action contains that option's name. A flag
 * is true only if that entry's Value contains the on marker, and a missing entry gives false.
 * While _onInit is true the setters store values without calling _wasChanged, so loading does not
 * count as an edit.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using Caliburn.Micro;
using DocuBoard.WPF.Utilities;

#endregion Using

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView
{
    public class FilesPathsOptionsModel : PropertyChangedBase
    {
        #region Constructors

        public FilesPathsOptionsModel(List<FilesPathsModel> filesPaths, System.Action wasChanged)
        {
            _onInit = true;
            _wasChanged = wasChanged;
            // Example: an entry whose Action contains the CONFIRM_EFS name and whose Value
            // contains ON gives true. With no such entry, ?. yields null and ?? turns it into
            // false.
            CONFIRM_EFS = filesPaths.FirstOrDefault(x => x.Action.Contains(Constants.OptionNames.CONFIRM_EFS))?.Value
                .Contains(Constants.OptionValues.ON) ?? false;
            USE_WIN_VSS = filesPaths.FirstOrDefault(x => x.Action.Contains(Constants.OptionNames.USE_WIN_VSS))?.Value
                .Contains(Constants.OptionValues.ON) ?? false;
            RESCAN_UNCHANGED = filesPaths
                .FirstOrDefault(x => x.Action.Contains(Constants.OptionNames.RESCAN_UNCHANGED))?.Value
                .Contains(Constants.OptionValues.ON) ?? false;
            _onInit = false;
        }

        #endregion

        #region Methods

        #region Private Methods

        /// <summary>
        /// Called once for each real change made after construction; it may be null.
        /// </summary>
        private readonly System.Action _wasChanged;

        #endregion

        #region Public Methods

        public bool RESCAN_UNCHANGED
        {
            get => _rescanUnchanged;
            set
            {
                // The callback runs before the field is updated and only when the value differs.
                // Re-setting the same value is silent.
                if (value != _rescanUnchanged && !_onInit) _wasChanged?.Invoke();
                Set(ref _rescanUnchanged, value);
            }
        }

        public bool USE_WIN_VSS
        {
            get => _useWinVss;
            set
            {
                if (value != _useWinVss && !_onInit) _wasChanged?.Invoke();
                Set(ref _useWinVss, value);
            }
        }

        public bool CONFIRM_EFS
        {
            get => _confirmEfs;
            set
            {
                if (value != _confirmEfs && !_onInit) _wasChanged?.Invoke();
                Set(ref _confirmEfs, value);
            }
        }
        #endregion Public Methods

        #endregion

        #region Private Fields

        private bool _rescanUnchanged;
        private bool _useWinVss;
        private bool _confirmEfs;
        /// <summary>
        /// True only while the constructor runs; being readonly, it can be changed only there.
        /// </summary>
        private readonly bool _onInit;

        #endregion Private Fields
    }
}
