/*
 * Reads the disk-image scan mode from path entries. FORENSIC_MODE is true when the first entry
 * whose Action contains the scan mode name has a Value containing the forensic marker. It is false
 * when no entry matches.
 */
using Caliburn.Micro;
using DocuBoard.WPF.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DocuBoard.WPF.Views.CometBackup.Views.MainWindow.ShellView.CometBackupDeviceView
{
    public class DiskImageOptions : PropertyChangedBase
    {
        #region Constructors

        public DiskImageOptions(List<FilesPathsModel> filesPaths, System.Action wasChanged)
        {
            FORENSIC_MODE = filesPaths.FirstOrDefault(x => x.Action.Contains(Constants.DiskImageOptionNames.SCAN_MODE_NAME))?.Value.Contains(Constants.DiskImageOptionValues.FORENSIC_MODE) ?? false;
            _wasChanged = wasChanged;
        }

        #endregion
        #region Methods

        #region Private Methods

        private readonly System.Action _wasChanged;

        #endregion

        #region Public Methods

        /// <summary>
        /// Plain auto-property: setting it raises no change notification.
        /// </summary>
        public bool FORENSIC_MODE { get; set; }
        #endregion Public Methods

        #endregion

    }
}
