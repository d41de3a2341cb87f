/*
 * Edits one scan entry of an antivirus policy in a dialog. The caller passes the scan object in an
 * init parameter, and the view binds to it. Saving only closes the window with a true result.
 */
using System;
using System.Threading.Tasks;
using Bradefen.Interfaces.DocuBoard.AntiVirus;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus;
using DocuBoard.WPF.Implementations;
using Zenvirix.MVVM.Util.Implementations.Manager;
using Zenvirix.MVVM.Util.Interfaces;

namespace DocuBoard.WPF.Views.AntiVirManagment.ConfigurationPolicy.DefenderScan
{
    public class EditDefenderScanViewModel : RiverViewModel<EditDefenderScanInitParameter>
    {
        public EditDefenderScanViewModel(IMessageManager messageManager) : base(messageManager, "https://help.example/rmm/anleitungen/antivir-management/defender-scan", WindowSettings.WithSize(500, 300, 300, 200).Resize(), false)
        {
    
        }

        protected override Task DoInitialize(EditDefenderScanInitParameter param)
        {
            // Keeps the object passed in and does no further set-up, so the view binds directly to
            // the caller's scan.
            PolicyScan = param.PolicyScan;

            return Task.CompletedTask;
        }

        protected override Task DoInitialize()
        {
            // Only the parameterized initialization is supported; calling the parameterless one
            // throws.
            throw new NotSupportedException();
        }

        protected override Task Save()
        {
            // Nothing is persisted here; the true result tells the caller to keep the edited
            // PolicyScan.
            return TryCloseAsync(true);
        }

        #region Properies

        private AssetManagementAntivirusPolicyScan _policyScan;

        public AssetManagementAntivirusPolicyScan PolicyScan
        {
            get => _policyScan;
            set => Set(ref _policyScan, value);
        }

        #endregion
    }

    /// <summary>
    /// Carries the scan object into DoInitialize(EditDefenderScanInitParameter).
    /// </summary>
    public class EditDefenderScanInitParameter
    {
        public EditDefenderScanInitParameter(AssetManagementAntivirusPolicyScan policyScan)
        {
            PolicyScan = policyScan;
        }

        public AssetManagementAntivirusPolicyScan PolicyScan { get; set; }
    }
}
